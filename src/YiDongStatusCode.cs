/*
 * Status codes reported by the YiDong SDK. 0 (the unassigned default) means success, 101 to 106
 * cover system, uid, money, payment and order id failures, and 201 to 202 mean an invalid game id
 * or key.
 */
using UnityEngine;

public class YiDongStatusCode
{
    public static int cg成功;
    public static int xt系统错误 = 101;
    public static int uid错误 = 102;
    public static int money错误 = 103;
    public static int zf支付失败 = 104;
    public static int orderid错误 = 105;
    public static int orderid为空 = 106;

    public static int yidong_game_id错误 = 201;
    public static int yidong_game_key错误 = 202;
}
