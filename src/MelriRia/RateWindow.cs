/*
 * Forwards a rating prompt's two buttons to UniRate by message name, then closes the attached
 * Screen in either case.
 */
using UnityEngine;

namespace MelriRia
{
    [RequireComponent(typeof(Screen))]
    public class RateWindow : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
            _screen = GetComponent<Screen>();
            closeBtn.OnClick += onClose;
            // Rate listens on OnUp, the release, whereas close listens on a completed OnClick.
            rateBtn.OnUp += onRate;

        }

        void onRate()
        {
            UniRate.Instance.SendMessage("UniRateUserWantToRate"); 
            _screen.Close();
        }

        void onClose()
        {
            UniRate.Instance.SendMessage("UniRateUserDeclinedPrompt"); 
            _screen.Close();
        }

        Screen _screen;

        public tk2dUIItem closeBtn;

        public tk2dUIItem rateBtn;
    }
}
