// Stand-in for NGUI's UISprite: a Behaviour whose enabled shows or hides the icon. Nothing is drawn.
using UnityEngine;

public class UISprite : Behaviour {
}
