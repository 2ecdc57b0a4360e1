/*
 * Wires a buy button on the attached Screen so that a click closes that screen and then raises
 * onBuyPressed for listeners.
 */
using UnityEngine;

namespace MelriRia
{
    [RequireComponent(typeof(Screen))]
    public class NoMoreCoinsScreen : MonoBehaviour
    {

        public tk2dUIItem buyButton;

        public delegate void buyPressed();

        public event buyPressed onBuyPressed;

        private Screen _screen;

        // Use this for initialization
        void Start()
        {
            _screen = GetComponent<Screen>();
            buyButton.OnClick += onBuy;
        }

        void onBuy()
        {
            _screen.Close();
            // Raising an event with no subscribers throws, so a listener must subscribe before any
            // click.
            onBuyPressed();
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
