/*
 * Scales this transform every frame so UI laid out for a 960x640 logical screen fits the UI
 * camera's pixel rectangle. Awake caches the transform and, if no camera is assigned, looks one up
 * for this object's layer; Update needs that camera to be set. Update turns the chosen style into
 * a horizontal factor and a vertical factor (scaleFactorH), then writes both to localScale, using
 * the horizontal factor for z as well.
 */
using UnityEngine;

/// <summary>
/// Attach to a panel if fit the ui camera's viewport.
/// </summary>

[ExecuteInEditMode]
public class NGUIStretch : MonoBehaviour
{
	public const bool useStretch = true;
	//这里定义一个逻辑分辨率。
	public const float orgScreenWidth = 960;
	public const float orgScreenHeight = 640;
	public float scaleFactorH;

	public enum StretchStyle
	{
		None,
		AutoSmall,   //自动适屏
		BasedOnBoth,  //全部按比例进行拉伸, 固定宽、高不变
		BasedOnHeight, //只按高度拉伸，可能会变形，高度不变
		BasedOnWidth,  //只按宽度拉伸，可能会变形， 宽度不变。
		StretchWidthOnly,  //只拉伸宽或左右，但不会变形 
		StretchHeightOnly, //只拉伸高或上下，但不会变形。
	}

	public Camera uiCamera;      //必须使用当前场景下用于UI的主相机。
    public StretchStyle style;
	
	Transform mTrans;
    //产品设计要求的UI尺寸。
    Vector3 orgLocalScale = new Vector3(1f,1f,1f);
   
    //等待初始化
	public bool WaitInit=false;
    //初始化。
    private void Awake()
    {
        mTrans = transform;

        if (uiCamera == null)
        {
            uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        }
    }

	public void Update()
	{
		float screenWidth = 0;
		float screenHeight = 0;
		float uiStretchX = 1.0f;
        // This is reset each frame, so None gives a scale of 1,1,1 and no value from an earlier
        // frame carries over.
        scaleFactorH = 1;

		screenWidth = uiCamera.pixelRect.width;
		screenHeight = uiCamera.pixelRect.height;
		
		//自动适应
		if(style == StretchStyle.AutoSmall)
		{
			float boundary = 1.5f;
			float screenAspect = screenWidth/screenHeight;
			// Screens narrower than 3:2 fit to width, others fit to height: 1024x768 (1.33) gives
			// 1024/960≈1.067, and 1136x640 (1.78) gives 640/640=1. None of the later branches
			// match AutoSmall, so these values stand.
			if(screenAspect < boundary)
			{
				uiStretchX = scaleFactorH = screenWidth/orgScreenWidth;
			}
			else
			{
				uiStretchX = scaleFactorH = screenHeight / orgScreenHeight;
			}
			
			
		}
        //基于宽度拉伸或收缩。
        if(style == StretchStyle.BasedOnWidth)
        {
           uiStretchX = scaleFactorH = screenWidth/orgScreenWidth;
        }
        //基于高度拉伸或收缩
        else if(style == StretchStyle.BasedOnHeight)
        {
            uiStretchX = scaleFactorH = screenHeight / orgScreenHeight;
        }
        //高度、宽度都进行收缩，保持长宽比
        else if(style == StretchStyle.BasedOnBoth)
        {
            // Each axis takes its own ratio, so 1136x640 gives x≈1.183 and y=1.
            uiStretchX = screenWidth/orgScreenWidth;
			scaleFactorH = screenHeight / orgScreenHeight;
        }
		//只拉伸高
		else if(style == StretchStyle.StretchHeightOnly)
		{
			uiStretchX = 1;
			scaleFactorH = screenHeight/orgScreenHeight;

		}
		//只拉伸宽
		else if(style == StretchStyle.StretchWidthOnly)
		{
			uiStretchX = screenWidth/orgScreenWidth;
			scaleFactorH = 1;
		}
		
		Vector3 stretchScale = new Vector3();
		stretchScale.x = orgLocalScale.x * uiStretchX;
		stretchScale.y = orgLocalScale.y * scaleFactorH;
		stretchScale.z = orgLocalScale.z * uiStretchX;
		
		
		// The scale is written only when the computed value differs from the current one.
		if(mTrans.localScale != stretchScale)
		{
			mTrans.localScale = stretchScale;
		}
        // This is set after the first Update completes, and nothing here clears it.
        WaitInit = true;
	}
}
