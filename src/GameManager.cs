/// <summary>
/// The one shared instance that keeps across scene loads what the scripts read and write: the run
/// flags, the drag scenes' progress, the ad toggle and the level clock.
/// </summary>
public class GameManager {

	public static GameManager Instance { get; } = new GameManager();

	/// <summary>
	/// In the levels, check1 stops the camera follow and check2 stops the clock at the end of a
	/// run; in the drag scenes, check1 to check3 and check6 to check17 mark the pieces placed, and
	/// check18 that scene 3's completion has played.
	/// </summary>
	public bool check1;
	public bool check2;
	public bool check3;
	public bool check6;
	public bool check7;
	public bool check8;
	public bool check9;
	public bool check10;
	public bool check11;
	public bool check12;
	public bool check13;
	public bool check14;
	public bool check15;
	public bool check16;
	public bool check17;
	public bool check18;

	public int i_selectedChar;
	public int i_scratch;
	public int i_scratch1;
	/// <summary>Counts the game overs, so that the ads alternate between AdMob and Chartboost.</summary>
	public int togleAds;

	/// <summary>The level clock, as it is shown.</summary>
	public float minuts;
	public float second;
}
