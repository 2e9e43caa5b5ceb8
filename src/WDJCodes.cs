/*
 * Login result codes: 0 (unassigned default) means success, -1 cancel, -2 error.
 */
using UnityEngine;

public class WDJCodes
{
    public static int cancel = -1;
    public static int cg成功;
    public static int error = -2;
}
