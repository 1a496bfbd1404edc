// Stand-in for 2D Toolkit (tk2d): sprites with a colour, a flip and a local box of -0.5..0.5, text
// meshes with their text, buttons (a behaviour: the host sends their messages), sprite animators
// that keep whether they play, and the camera. Nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public bool FlipX;

	public Bounds GetBounds() { return new Bounds(Vector3.zero, Vector3.one); }

	public override string ToString() { return base.ToString() + " color " + color + (FlipX ? " FlipX" : ""); }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";

	public override string ToString() { return base.ToString() + " text \"" + text + "\""; }
}

public class tk2dButton : MonoBehaviour { }

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play() { Playing = true; }
	public void Stop() { Playing = false; }

	public override string ToString() { return base.ToString() + (Playing ? " playing" : " stopped"); }
}

public class tk2dCamera : MonoBehaviour { }
