using UnityEngine;

namespace MelriRia{
    [RequireComponent(typeof(Screen))]
    public class LoadingScreen: MonoBehaviour
    {
        public static readonly float DEFAULT_TIMEOUT = 60;
        public static readonly string DEFAULT_LOADING_TEXT = "Loading...";
        public delegate void onTimeoutDelegate();
        public event onTimeoutDelegate onTimeout;

        private Screen mScreen;
        public GameObject loadingBarSprite;
        public tk2dTextMesh loadingLabel;
        public float timeout = DEFAULT_TIMEOUT;
        
        public string LoadingText {
            get
            {
                return mLoadingText;
            }
            set
            {
                mLoadingText = value;
                loadingLabel.text = mLoadingText;
            }
        }
        private string mLoadingText = DEFAULT_LOADING_TEXT;
                


        void Start()
        {
            mScreen = GetComponent<Screen>();                       //  Store the attached screen

            startRotating();                                        //  Rotation is current Busy indicator...
            // Reassigning pushes the stored text to the label, so loadingLabel must already be
            // assigned.
            LoadingText = mLoadingText;                             //  Update the loader label text if available...
        }


        private void startRotating()
        {
            float time = 1.5f;                                                      //  Time taken for one rotation
            // Only whole turns count. The default 60 / 1.5 gives 40 turns, exactly 60 s, but a
            // timeout of 10 gives 6 turns, so the spin ends after 9 s.
            int iterations = (int) (timeout / time);                                //  Iteration to complete full timeout period

            GoTweenConfig config = new GoTweenConfig();
            // Each loop adds one relative full turn about z.
            RotationTweenProperty rot = new RotationTweenProperty(new Vector3(0, 0, 360), true, true);

            config.loopType = GoLoopType.RestartFromBeginning;
            config.setIterations(iterations).addTweenProperty(rot);
            // The tween's completion handler is the timeout, so the busy indicator doubles as the
            // timer.
            GoTween rTween = new GoTween(loadingBarSprite.transform, time, config, onTween => {
                onTimeoutReached();
            });
            Go.addTween(rTween);
        }

        private void onTimeoutReached()
        {
            // Listeners run before the screen closes.
            if (onTimeout != null)
                onTimeout();                            //  Invoke the call back method to indicate the loading screen has timed out...
            stopLoading();                              //  Close the loading screen..
        }

        public void stopLoading()
        {
            mScreen.Close();
        }
    }
}
