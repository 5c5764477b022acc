/*
 * Builds one object for each scene script, tagged the way the scripts look for them, then runs a
 * fixed series of mouse, trigger, shape and button events and logs the shared state after each. It
 * ends by reloading the scene and making a second LoopMusic, so the last music count shows which
 * copy survives a scene change.
 */
using UnityEngine;

// Plays the host's part for one level: builds the scene's objects, plays frames and delivers the engine's messages.
T Make<T>(string tag) where T : Component, new()
{
	return new GameObject { tag = tag }.AddComponent<T>();
}

Make<LoopMusic>("Music");
AreaChecker area = Make<AreaChecker>("Area");
Mousey pen = Make<Mousey>("Pen");
Collider2D wall = Make<Collider2D>("Outside");
WaitToDrop drop = Make<WaitToDrop>("Ball");
Rigidbody2D body = drop.gameObject.AddComponent<Rigidbody2D>();
body.isKinematic = true;
GameObject goal = Make<CheckForBall>("Goal").gameObject;
GrowCircle circle = Make<GrowCircle>("Circle");
circle.targetScale = new Vector3(2, 2, 2);
SocialPlug social = Make<SocialPlug>("Social");

void Step(string step)
{
	// A frame is played before each printout so that Start, Update and any waiting coroutines have
	// run.
	Engine.Frame(0.25f);
	Debug.Log(step + ": ShowItToMe " + area.ShowItToMe + ", ShowMe " + pen.ShowMe + ", isKinematic " + body.isKinematic
		+ ", LevelCompleted " + Globals.LevelCompleted + ", circle " + circle.transform.localScale
		+ ", circles " + GameObject.FindGameObjectsWithTag("Circle").Length + ", music " + GameObject.FindGameObjectsWithTag("Music").Length);
}

Step("Start");
area.gameObject.SendMessage("OnMouseOver");
Step("Mouse over the area");
pen.gameObject.SendMessage("OnTriggerEnter2D", wall);
Step("Pen into the wall");
pen.gameObject.SendMessage("OnTriggerExit2D", wall);
Step("Pen out of the wall");
// A bare object with the DynamicScribble tag is what the ball waits for as a drawn shape.
new GameObject { tag = "DynamicScribble" };
Step("A shape is drawn");
// The collider goes on the ball's own object, so the goal reads the tag Ball through it.
goal.SendMessage("OnTriggerEnter2D", drop.gameObject.AddComponent<Collider2D>());
Step("Ball into the goal");
area.gameObject.SendMessage("OnMouseOver");
Step("Mouse over the area again");
social.ShareButton();
social.ShareButton();
social.Sharetweet();
social.RateButton();
Step("Social buttons pressed");
while (GameObject.FindGameObjectsWithTag("Circle").Length > 0)
	Engine.Frame(0.25f);
Step("Circle gone");
Engine.LoadScene();
Make<LoopMusic>("Music");
Step("Next scene");
