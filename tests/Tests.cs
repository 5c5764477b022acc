/*
 * Tests each scene script against the stub engine with xUnit. A test builds bare objects with the
 * tags a script checks, sends messages by name or presses buttons, and plays frames where Start,
 * Update or a coroutine must run. It then checks the shared statics, component fields or captured
 * console text. xUnit makes a new instance per test, so the constructor resets all of this before
 * each one.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so every test lives in this one class and starts from a new scene.
public class Tests
{
	/// <summary>
	/// Catches everything written to Console during the test, which covers Debug.Log, OpenURL and
	/// each AndroidJavaObject call.
	/// </summary>
	StringWriter output = new StringWriter();

	public Tests()
	{
		// Music is destroyed first because LoadScene keeps an object that is both alive and kept,
		// so a kept LoopMusic would otherwise carry into the next test.
		foreach (GameObject music in GameObject.FindGameObjectsWithTag("Music"))
			Object.Destroy(music);
		Engine.LoadScene();
		Time.timeScale = 1;
		Application.isEditor = false;
		Globals.LevelCompleted = false;
		Globals.TouchInArea = 0;
		DrawingManager.canDraw = true;
		System.Console.SetOut(output);
	}

	static T Make<T>(string tag = "Untagged") where T : Component, new()
	{
		return new GameObject { tag = tag }.AddComponent<T>();
	}

	// Each field holds its own name, so a swap shows.
	static SocialPlug MakeSocial()
	{
		SocialPlug social = Make<SocialPlug>();
		foreach (string field in new[] { "AppName", "AndroidBundleID" })
			typeof(SocialPlug).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(social, field);
		return social;
	}

	[Fact]
	public void AreaCheckerShowsTheMouseOverTheArea()
	{
		AreaChecker area = Make<AreaChecker>();
		area.gameObject.SendMessage("OnMouseOver");
		Engine.Frame(0.25f);
		Assert.Equal(1, area.ShowItToMe);
		area.gameObject.SendMessage("OnMouseExit");
		Engine.Frame(0.25f);
		Assert.Equal(0, area.ShowItToMe);
	}

	[Fact]
	public void AreaCheckerIgnoresTheMouseWhenSlowedOrCompleted()
	{
		GameObject area = Make<AreaChecker>().gameObject;
		// With time slowed, and then with the level completed, the mouse is expected to leave
		// TouchInArea at zero.
		Time.timeScale = 0.5f;
		area.SendMessage("OnMouseOver");
		Assert.Equal(0, Globals.TouchInArea);
		Time.timeScale = 1;
		Globals.LevelCompleted = true;
		area.SendMessage("OnMouseOver");
		Assert.Equal(0, Globals.TouchInArea);
	}

	[Fact]
	public void CheckForBallEndsTheLevelOnlyForTheBall()
	{
		GameObject goal = Make<CheckForBall>().gameObject;
		Globals.TouchInArea = 1;
		goal.SendMessage("OnTriggerEnter2D", Make<Collider2D>("Player"));
		Assert.False(Globals.LevelCompleted);
		Assert.Equal(1, Globals.TouchInArea);
		goal.SendMessage("OnTriggerEnter2D", Make<Collider2D>("Ball"));
		Assert.True(Globals.LevelCompleted);
		Assert.Equal(0, Globals.TouchInArea);
		// Trim drops the line end that WriteLine adds.
		Assert.Equal("Ball In", output.ToString().Trim());
	}

	[Fact]
	public void GrowCircleEasesTowardItsTargetAndGoesThreeSecondsAfterStart()
	{
		GrowCircle circle = Make<GrowCircle>("Circle");
		circle.targetScale = new Vector3(3, 3, 3);
		// Each frame is expected to move the scale halfway to the target: x goes from 1 to 2, then
		// y reaches 2.5, on the way to 3.
		Engine.Frame(0.25f);
		Assert.Equal(2, circle.transform.localScale.x);
		Engine.Frame(0.25f);
		Assert.Equal(2.5, circle.transform.localScale.y);
		// Time.time is 0.25 when Start runs and reaches 3.0 after this frame and 3.25 after the
		// next. A three-second wait counted from Start therefore ends only on the later frame.
		Engine.Frame(2.5f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Circle"));
		Engine.Frame(0.25f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Circle"));
	}

	[Fact]
	public void LoopMusicKeepsTheFirstMusicAcrossScenes()
	{
		GameObject music = Make<LoopMusic>("Music").gameObject;
		Engine.LoadScene();
		Make<LoopMusic>("Music");
		// Only the first object should remain, since it was kept across LoadScene; the copy made
		// in the new scene is expected to be gone.
		Assert.Equal(new[] { music }, GameObject.FindGameObjectsWithTag("Music"));
	}

	[Fact]
	public void MouseyBlocksDrawingWhileTouchingOutside()
	{
		Mousey pen = Make<Mousey>();
		Collider2D wall = Make<Collider2D>("Outside");
		Collider2D floor = Make<Collider2D>("Ground");
		pen.gameObject.SendMessage("OnTriggerEnter2D", wall);
		Engine.Frame(0.25f);
		Assert.False(pen.ShowMe);
		pen.gameObject.SendMessage("OnTriggerExit2D", wall);
		Assert.True(DrawingManager.canDraw);
		pen.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = wall.gameObject });
		Assert.False(DrawingManager.canDraw);
		// Leaving the floor, by trigger or by collision, must not reopen drawing while the wall is
		// still touched.
		pen.gameObject.SendMessage("OnTriggerExit2D", floor);
		pen.gameObject.SendMessage("OnCollisionExit2D", new Collision2D { gameObject = floor.gameObject });
		Assert.False(DrawingManager.canDraw);
		pen.gameObject.SendMessage("OnCollisionExit2D", new Collision2D { gameObject = wall.gameObject });
		Engine.Frame(0.25f);
		Assert.True(pen.ShowMe);
	}

	[Fact]
	public void ShareButtonStartsOneIntentAfterTheFrame()
	{
		SocialPlug social = MakeSocial();
		social.ShareButton();
		social.ShareButton();
		// Two presses before any frame are expected to give a single intent, written only once the
		// frame is played.
		Assert.Equal("", output.ToString());
		Engine.Frame(0.25f);
		Assert.Equal(new[] {
			"android.content.Intent.setAction(ACTION_SEND)",
			"android.content.Intent.putExtra(EXTRA_TEXT, You should try 'AppName' on Google Play https://play.google.com/store/apps/details?id=AndroidBundleID)",
			"android.content.Intent.setType(text/plain)",
			"currentActivity.startActivity(android.content.Intent)" }, output.ToString().Trim().Split('\n'));
		social.ShareButton();
		Engine.Frame(0.25f);
		// A press after that frame starts a second intent, adding four more lines for eight in
		// all.
		Assert.Equal(8, output.ToString().Trim().Split('\n').Length);
	}

	[Fact]
	public void ShareButtonSendsNothingInTheEditor()
	{
		Application.isEditor = true;
		Make<SocialPlug>().ShareButton();
		Engine.Frame(0.25f);
		Assert.Equal("", output.ToString());
	}

	[Fact]
	public void TweetAndRateOpenTheirUrls()
	{
		SocialPlug social = MakeSocial();
		social.Sharetweet();
		social.RateButton();
		Assert.Equal(new[] {
			"OpenURL http://twitter.com/intent/tweet?text=Come%20check%20out%20%27AppName%27%20on%20Google%20Play%20https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3DAndroidBundleID&url=%09&related=%09&lang=en",
			"OpenURL market://details?id=AndroidBundleID" }, output.ToString().Trim().Split('\n'));
	}

	[Fact]
	public void WaitToDropFallsOnceAShapeIsDrawnAndStaysFalling()
	{
		WaitToDrop ball = Make<WaitToDrop>("Ball");
		Rigidbody2D body = ball.gameObject.AddComponent<Rigidbody2D>();
		body.isKinematic = true;
		// With no shape in the level, a frame leaves the ball held.
		Engine.Frame(0.25f);
		Assert.True(body.isKinematic);
		GameObject shape = new GameObject { tag = "DynamicScribble" };
		Engine.Frame(0.25f);
		Assert.False(body.isKinematic);
		// Removing the shape brings the count back to zero, yet the ball is expected to keep
		// falling.
		Object.Destroy(shape);
		Engine.Frame(0.25f);
		Assert.Equal(0, ball.CountShapesInLevel);
		Assert.False(body.isKinematic);
	}
}
