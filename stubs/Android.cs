// Stand-in for the engine's Android bridge (AndroidJavaClass, AndroidJavaObject) and for the game's
// native activity behind it, which shows the ads and ends the app. The activity answers as the
// native side does: a video plays at once and then BeginMiniAfterAd is sent to the object named
// "UIManager" (delivered at the next frame, as a message from the native side is); a banner shows
// nothing; onExit ends the program. A test may set that no ad is loaded.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public virtual void Call(string methodName, params object[] args) { Call<object>(methodName, args); }
        public virtual T Call<T>(string methodName, params object[] args) { throw new Exception("No Java method " + methodName); }
        public virtual void CallStatic(string methodName, params object[] args) { Call(methodName, args); }
        public virtual T GetStatic<T>(string fieldName) { throw new Exception("No Java field " + fieldName); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        public override T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity") return (T)(object)NativeActivity.Current;
            return base.GetStatic<T>(fieldName);
        }
    }

    public class NativeActivity : AndroidJavaObject
    {
        public static NativeActivity Current = new NativeActivity();

        public bool VideoAdLoaded = true;
        public bool BannerAdLoaded = true;
        public bool BannerShown;

        public override T Call<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "IsVideoAdLoaded": return (T)(object)VideoAdLoaded;
                case "IsBannerAdLoaded": return (T)(object)BannerAdLoaded;
                case "ShowVideoAd":
                    Engine.Post(() => { GameObject target = GameObject.Find("UIManager"); if (target != null) target.SendMessage("BeginMiniAfterAd"); });
                    return default(T);
                case "ShowBannerAd": BannerShown = true; return default(T);
                case "onExit": Application.Quit(); return default(T);
            }
            return base.Call<T>(methodName, args);
        }
    }
}
