/*
 * Shows a loading animation while an image file is read with WWW, then puts it on a UITexture. The
 * file comes from a cached copy under AppContext.me._FileLocation if one exists, otherwise from
 * streaming assets. Setting url clears the texture. Load, called directly or by toggling
 * StartLoad, arms waitStart, and the next Update starts the request. A later Update applies the
 * image, or defaultTexture on error, with Postion, EulerAngles and Scale, then sends Loaded. On
 * Android, an image read from streaming assets is also written to the cache path.
 */
using UnityEngine;
using System;
using System.IO;
using System.Security.Cryptography;
/// <summary>
/// 当前帮助效果为进度跑圈,载入外部文件,载入完毕后替换贴图
/// </summary>
public class WaitLoadHelper : BaseHelper
{
    /// <summary>
    /// 资源所在的相对路径
    /// </summary>
    public string Respath;
    /// <summary>
    /// 当前载入的Url
    /// </summary>
    public string murl;
    /// <summary>
    /// 载入完毕后的Url
    /// </summary>
    public string Result;
    /// <summary>
    /// 当前目标为止
    /// </summary>
    public Vector3 Postion;
	/// <summary>
	/// 当前目标角度
	/// </summary>
	public Vector3 EulerAngles;
    /// <summary>
    /// 目标缩放
    /// </summary>
    public Vector3 Scale;
    /// <summary>
    /// 当前纹理指向
    /// </summary>
    public UITexture Texture;
    /// <summary>
    /// 当前是否载入完毕
    /// </summary>
    public bool End;
    /// <summary>
    /// 当前载入效果动画
    /// </summary>
    public SliderAni loaderAni;
    /// <summary>
    /// 默认载入的贴图
    /// </summary>
    public Texture defaultTexture;
	/// <summary>
	/// When true, the animation object is destroyed after the first successful load. When false, it
	/// is only hidden and shown again for each load.
	/// </summary>
	public bool OneTime = true;
	 
	public WaitLoadHelper()
	{
	}
	public override void Log (string msg)
	{
		LogEvent e = new LogEvent (LogEvent.Resource, msg);
		dEvent (e);
	}
	/// <summary>
	/// 当前载入文件的Url
	/// </summary>
	public string url
	{
		set
		{
			// Only a new value has an effect. One leading '/' is removed from Respath because
			// Respath is appended directly to _FileLocation. Loading does not start until Load is
			// called.
			if (murl != value)
			{
				if (Respath.StartsWith("/"))
				{
					Respath = Respath.Substring(1, Respath.Length - 1);
				}

				if (Texture.mainTexture != null)
				{
					Texture.mainTexture = null;
				}
				Texture.transform.localScale = Vector3.one;
				Play();
				murl = value;
			}
		}
	}
	/// <summary>
	/// 触发当前对象载入的方法
	/// </summary>
	public void Load()
	{
		// Does nothing when murl is already the loaded Result. Otherwise it drops any running
		// request, and the next Update starts a new one.
		if (murl != Result)
		{
			Result = string.Empty;
			if (www != null)
			{
                www.Dispose(); 
                www = null;
			}
			waitStart = true;
			End = false;
		}
	}
	public override void onRegister()
	{
	}
	public bool StartLoad;
	private bool localStartLoad;
    /// <summary>
    /// 启动载入动画
    /// </summary>
    public void Play()
    {
        if (loaderAni != null)
        {
            loaderAni.Play();
        }
    }

    /// <summary>
    /// 停止载入动画
    /// </summary>
    public void Stop()
    {
        if (loaderAni != null)
        {
            loaderAni.Stop();
        }
    }
    public bool isGray;
    /// <summary>
    /// 使用的WWW对象
    /// </summary>
    WWW www;
    FileInfo CacheFile;
    bool waitStart = false;
    /// <summary>
    /// Replaces each pixel's color with its grayscale value, then Apply sends the change to the
    /// texture.
    /// </summary>
    void MakeGrayscale(Texture2D tex)
    {
        Color[] Pixels = tex.GetPixels();
        for (var i = 0; i < Pixels.Length; i++)
        {
            var newColg = Pixels[i].grayscale;
            //alpha是透明度用原值，rgb为灰色
            Pixels[i] = new Color(newColg, newColg, newColg, Pixels[i].a);
        }
        tex.SetPixels(Pixels);
        tex.Apply();
    }
    public override void Update()
    {
        if (waitStart)
        {
            waitStart = false;

            if (!OneTime)
            {
                if (loaderAni != null)
                {
                    loaderAni.gameObject.SetActive(true);
                    Texture.gameObject.SetActive(false);
                    loaderAni.Start();
                }
            }
            
            // The cache path is plain concatenation without a separator. For example, Respath
            // "icons/" and murl "a.png" give _FileLocation + "icons/a.png".
            CacheFile = new FileInfo(AppContext.me._FileLocation + Respath + murl);
            if (CacheFile.Exists)
            {
                www = new WWW("file://" + CacheFile.FullName);
                Log("试图载入缓存的文件:" + CacheFile.FullName);
                // Clearing CacheFile marks the result as already cached, so the completion step
                // does not write it back.
                CacheFile = null;
            }
            else
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    string path = Path.Combine(Application.streamingAssetsPath, Respath + murl);
                    www = new WWW(path);
                }
                else
                {
                    string path = Path.Combine(Application.streamingAssetsPath, Respath + murl);
                    path = path.Replace("\\", "/");
					www = new WWW("file://" + path);
				}
			}
		}
		else
		{
			//首先等待载入命令
			if (localStartLoad != StartLoad)
			{
				localStartLoad = StartLoad;
				this.Load();
			}
			//仅在碔到Load命令后且没有读取完的情况下工作
            if (!End && www != null && www.isDone)
            {
                // On error, defaultTexture is shown only if it is set. Result is not updated, so a
                // later Load for the same url tries again.
                if (www.error != null)
                {
                    Debug.LogWarning("载入:" + www.url + "出错:" + www.error);
                    if (www != null)
                    {
                        www.Dispose();
                    }
                    www = null;
                    End = true;
                    Stop();
                    if (defaultTexture != null)
                    {
                        if (loaderAni != null)
                        {
                            loaderAni.gameObject.SetActive(false);
                        }
                        Texture.mainTexture = defaultTexture;
                        UIButtonScale buttonScale = Texture.GetComponent<UIButtonScale>();
                        End = true;
                        Texture.transform.localPosition = Postion;
                        Texture.transform.localEulerAngles = EulerAngles;
                        int scalex = 1, scaley = 1;
                        // Scale gives the pixel size, and its sign becomes a flip. For example,
                        // Scale (-128, 64) gives width 128, height 64 and localScale (-1, 1, 1).
                        Texture.width = (int)Math.Abs(Scale.x);
                        if (Scale.x < 0)
                        {
                            scalex = -1;
                        }
                        Texture.height = (int)Math.Abs(Scale.y);
                        if (Scale.y < 0)
                        {
                            scaley = -1;
                        }
                        Texture.transform.localScale = new Vector3((float)scalex, (float)scaley, 1f);
                        if (buttonScale != null)
                        {
                            buttonScale.ReSet(Texture.transform);
                        }
                        Texture.gameObject.SetActive(true);
                        Texture.depth = Texture.depth;
                    }
                }
                else
                {
					if (loaderAni != null)
					{
						loaderAni.Stop();
						if (OneTime)
						{
							// The animation object is destroyed after one second. loaderAni is set
							// to null so that later loads skip the animation.
							GameObject.Destroy(loaderAni.gameObject, 1f);
							loaderAni = null;
						}
						else
						{
							loaderAni.gameObject.SetActive(false);
						}
						Texture.gameObject.SetActive(true);
                        Texture.depth = Texture.depth;
					}
                    if (CacheFile != null)
                    {
                        if (!CacheFile.Directory.Exists)
                        {
                            CacheFile.Directory.Create();
                        }

                        // Only on Android are the downloaded bytes copied into the cache file, in
                        // 2048-byte chunks, after the directory is created.
                        MemoryStream MStream = new MemoryStream(www.bytes);
                        MStream.Position = 0;
                        if (Application.platform == RuntimePlatform.Android)
                        {
                            using (FileStream FStream = File.Create(CacheFile.FullName))
                            {
                                int bufferSize = 2048;
                                int readLength = 0;
                                byte[] buffer = new byte[bufferSize];
                                while (true)
                                {
                                    readLength = MStream.Read(buffer, 0, buffer.Length);
                                    if (readLength > 0)
                                    {
                                        FStream.Write(buffer, 0, readLength);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                            MStream.Position = 0;
                        }
                    }
                    Texture2D tex = www.texture;
                    if (isGray)
                    {
                        // The grayscale conversion is applied to the new texture before it is
                        // shown.
                        MakeGrayscale(tex);
                    }
                    Texture.mainTexture = tex;
                    UIButtonScale buttonScale = Texture.GetComponent<UIButtonScale>();
                    End = true;
                    Texture.transform.localPosition = Postion;
                    Texture.transform.localEulerAngles = EulerAngles;
                    int scalex = 1, scaley = 1;
                    Texture.width = (int)Math.Abs(Scale.x);
                    if (Scale.x < 0)
                    {
                        scalex = -1;
                    }
                    Texture.height = (int)Math.Abs(Scale.y);
                    if (Scale.y < 0)
                    {
                        scaley = -1;
                    }

                    Texture.transform.localScale = new Vector3((float)scalex, (float)scaley, 1f);
                    if (buttonScale != null)
                    {
                        buttonScale.ReSet(Texture.transform);
                    }
                    Texture.depth = Texture.depth;

                    www.Dispose();
                    www = null;
                    // Recording murl as Result makes a later Load for the same url do nothing.
                    Result = murl;
                    dEvent(new LoadEvent(LoadEvent.Loaded));
                }
            }
        }
	}
}
