/*
 * Drives the drag scripts with pointer events on loaded scenes, then checks where each dragged
 * object ends up and which Drag components are removed or handed on as steps complete. It also
 * checks the GameManager flags, sounds and particles that follow. Each test places objects with
 * Place and attaches the script under test with Add. It then sends OnMouseDown before any
 * OnMouseDrag. Pointer pixels map to world units as the class comment states, so a press at (812,
 * 684) lands on (3, 3).
 */
using UnityEngine;
using Xunit;

// The pointer is in pixels: (512, 384) is the world's origin under the main camera, 100 pixels a unit.
public class DragTests : SceneTest
{
	[Fact]
	public void ThermometreSnapsIntoPlaceOverTheRect()
	{
		// Scene 2 with character 1 selected. The Rect is doubled, so its tk2d box grows from a
		// width of 1 to 2, and the thermometre is to snap to a fixed local position rather than
		// stay under the pointer.
		Engine.Load(2);
		Game.i_selectedChar = 1;
		Find("Rect").transform.localScale = new Vector3(2f, 2f, 1f);
		Place("Thermometre", 3f, 3f);
		GameObject thermometre = Add<Drag>("Thermometre").gameObject;
		// The press at (812, 684) is world (3, 3), where the thermometre was just placed, and the
		// pick sound should start.
		Engine.Mouse("OnMouseDown", thermometre, 812f, 684f);
		Assert.True(Find("PickSound").audio.isPlaying);
		// (562, 404) is world (0.5, 0.2). After the snap the Drag component is gone, so later
		// drags have nothing to move it.
		Engine.Mouse("OnMouseDrag", thermometre, 562f, 404f, 2);
		Assert.Equal(new Vector3(-1.486978f, 1.478464f, 0f), thermometre.transform.localPosition);
		Assert.Null(thermometre.GetComponent<Drag>());
		// Once the thermometre is in place, the tray is expected to have moved left, to about x =
		// -9.534, within 1.5 s.
		Engine.Run(1.5f);
		Assert.Equal(-9.534092f, Position("Tray").x, 3);
	}

	[Fact]
	public void ScrewsSnapOnlyInsideTheirRectAndOpenOneAfterAnother()
	{
		// In scene 4 screw1 starts at (3, 0). Dragging from pixel 812 to 662 brings it to x = 1.5.
		// That is still outside its rect, so it follows the pointer, keeps its Drag, and Screw2
		// stays without one.
		Engine.Load(4);
		Place("Screw1", 3f, 0f);
		GameObject screw1 = Add<Drag>("Screw1").gameObject;
		Engine.Mouse("OnMouseDown", screw1, 812f, 384f);
		Engine.Mouse("OnMouseDrag", screw1, 662f, 384f);
		Assert.Equal(1.5f, screw1.transform.position.x, 4);
		Assert.NotNull(screw1.GetComponent<Drag>());
		Assert.Null(Find("Screw2").GetComponent<Drag>());

		// Pixel 522 is x = 0.1, inside the rect. screw1 snaps to its fixed spot and loses Drag,
		// and Screw2 gains a ScaleBtnEffect while Screw3 still has no Drag.
		Engine.Mouse("OnMouseDrag", screw1, 522f, 384f);
		Assert.Equal(new Vector3(-2.036305f, -1.898062f, 0f), screw1.transform.localPosition);
		Assert.Null(screw1.GetComponent<Drag>());
		Assert.NotNull(Find("Screw2").GetComponent<ScaleBtnEffect>());
		Assert.Null(Find("Screw3").GetComponent<Drag>());

		// Pressing and dragging Screw2 near the origin snaps it and passes the Drag on to Screw3,
		// so the screws open in order.
		Engine.Mouse("OnMouseDown", Find("Screw2"), 512f, 384f);
		Engine.Mouse("OnMouseDrag", Find("Screw2"), 522f, 384f);
		Assert.Null(Find("Screw2").GetComponent<Drag>());
		Assert.NotNull(Find("Screw3").GetComponent<Drag>());
	}

	[Fact]
	public void SliderAndPlastersCompleteTheirScenesOnce()
	{
		// In scene 5 the slider starts at (0, -2). Moving the pointer from pixel 384 to 204 is 1.8
		// units down, so y = -2 - 1.8 = -3.8, still short of completing.
		Engine.Load(5);
		Place("BtnDragVer", 0f, -2f);
		GameObject slider = Add<Drag>("BtnDragVer").gameObject;
		// legCh1 is made transparent, so completion can be seen restoring its alpha to 1.
		Find("legCh1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		Engine.Mouse("OnMouseDown", slider, 512f, 384f);
		Engine.Mouse("OnMouseDrag", slider, 512f, 204f);
		Assert.Equal(-3.8f, slider.transform.position.y, 4);
		Assert.Equal(0, Game.i_scratch);
		// Dragging on to pixel 154 completes the slide once: i_scratch becomes 1 and the slider's
		// box colliders are removed.
		Engine.Mouse("OnMouseDrag", slider, 512f, 154f, 3);
		Assert.Equal(1, Game.i_scratch);
		Assert.Equal(1f, Find("legCh1").GetComponent<tk2dSprite>().color.a);
		Assert.Empty(slider.GetComponents<BoxCollider>());

		// Scene 3 is done once plasters 1 to 11 are placed (check6 to check16): here the last one.
		Engine.Load(3);
		// check7 to check16 are set, so plaster1 is the only plaster left.
		Game.check7 = Game.check8 = Game.check9 = Game.check10 = Game.check11 = true;
		Game.check12 = Game.check13 = Game.check14 = Game.check15 = Game.check16 = true;
		GameObject plaster = Add<Drag>("plaster1").gameObject;
		Engine.Mouse("OnMouseDown", plaster, 512f, 384f);
		Engine.Mouse("OnMouseDrag", plaster, 522f, 384f);
		Assert.True(Game.check6);
		Assert.True(Find("Particles1").particleSystem.isPlaying);
		Assert.False(Find("PlasterSound").audio.isPlaying);

		// plaster1 may go on the Pluster instead of the Skin (check17): the scene completes all the same.
		Engine.Load(3);
		// With check6 and check18 cleared and the Skin moved off to (5, 5), plaster1 lands on the
		// Pluster instead and sets check17.
		Game.check6 = Game.check18 = false;
		Place("Skin", 5f, 5f);
		plaster = Add<Drag>("plaster1").gameObject;
		Engine.Mouse("OnMouseDown", plaster, 512f, 384f);
		Engine.Mouse("OnMouseDrag", plaster, 522f, 384f);
		Assert.True(Game.check17);
		Assert.True(Find("Particles1").particleSystem.isPlaying);
	}

	[Fact]
	public void DragAlphaFadesSpritesInAndOutAndSendsItsMessageOnce()
	{
		// The Walker gets a ToAndFro to receive the tool's onGems message. The tool is pressed at
		// (3, 0) and dragged onto the Stain at the origin.
		Add<ToAndFro>("Walker").time = 1f;
		DragAlphaINCMulti tool = Tool();
		tool.spr4 = Find("Dirt").GetComponent<tk2dSprite>();
		tool.targetObject = Find("Walker");
		tool.actionName = "onGems";
		tool.stars = Find("Stars").particleSystem;
		Engine.Mouse("OnMouseDown", tool.gameObject, 812f, 384f);
		// After these drags the Stain (spr1) has faded to alpha 0.3 and the Dirt (spr4) has risen
		// to 0.7.
		Engine.Mouse("OnMouseDrag", tool.gameObject, 512f, 384f, 60);
		Assert.Equal(0.3f, Find("Stain").GetComponent<tk2dSprite>().color.a, 3);
		Assert.Equal(0.7f, Find("Dirt").GetComponent<tk2dSprite>().color.a, 3);

		// Dragging on hides gm0 and starts the stars. gm0 is then made opaque again, and further
		// drags must leave it at 1, so the message goes out only once.
		Engine.Mouse("OnMouseDrag", tool.gameObject, 512f, 384f, 150);
		Assert.Equal(0f, Find("gm0").GetComponent<tk2dSprite>().color.a);
		Assert.True(Find("Stars").particleSystem.isPlaying);
		Find("gm0").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		Engine.Mouse("OnMouseDrag", tool.gameObject, 512f, 384f, 20);
		Assert.Equal(1f, Find("gm0").GetComponent<tk2dSprite>().color.a);
	}

	[Fact]
	public void DragAlphaSnapsBackOnRelease()
	{
		// While dragged, the tool draws at sorting order 20 with the cursor hidden. Release puts
		// it back at (3, 0), at order 10, with the cursor shown.
		DragAlphaINCMulti tool = Tool();
		Engine.Mouse("OnMouseDown", tool.gameObject, 812f, 384f);
		Engine.Mouse("OnMouseDrag", tool.gameObject, 600f, 300f, 5);
		Assert.Equal(20, tool.renderer.sortingOrder);
		Assert.False(Screen.showCursor);
		Engine.Mouse("OnMouseUp", tool.gameObject, 600f, 300f);
		Assert.Equal(new Vector3(3f, 0f, 0f), tool.transform.localPosition);
		Assert.Equal(10, tool.renderer.sortingOrder);
		Assert.True(Screen.showCursor);
	}

	/// <summary>A tool at (3, 0) whose own sprite is the point tested against spr1, the Stain at the origin.</summary>
	private static DragAlphaINCMulti Tool()
	{
		Place("Tool", 3f, 0f);
		DragAlphaINCMulti tool = Add<DragAlphaINCMulti>("Tool");
		tool.rectSpr = Find("Tool").GetComponent<tk2dSprite>();
		tool.spr1 = Find("Stain").GetComponent<tk2dSprite>();
		return tool;
	}
}
