using UnityEngine;

namespace GameCore
{
    /// <summary>
    /// One clickable entry of a menu or message box: its caption, the handler a click calls (by
    /// name on a script, or as a delegate) and the value handed to it.
    /// </summary>
    public class ClickCallbackInfo
    {
        public delegate bool Callback(object param);
        public delegate bool ButtonDelegate(object param);

        public MonoBehaviour scriptWithMethodToInvoke;
        public string methodToInvoke;
        public string buttonText;
        public ButtonDelegate onClick;
        public object param;

        public ClickCallbackInfo()
        {
        }
    }
}
