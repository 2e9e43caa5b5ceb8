/*
 * Shared command instance that runs only the base registration and holds public fields for other
 * code to read and set.
 */
using System.Collections.Generic;

using UnityEngine;

using protoc.gameproto;

public class TueiTuSE : BaseCommand
{
    public static readonly TueiTuSE me = new TueiTuSE();

    public bool openTongGuanPanel = false;

    private bool _flag = false;

    public List<EveryStep> cachSteps;

    public GameObject levelWinObj;

    public List<uint> curCityList;


    public override void onRegister()
    {
        base.onRegister();
        

    }

}
