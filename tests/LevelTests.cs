/*
 * Checks level7's triggers, wheel joints, snowman fade and parallax layers, each test starting
 * from a freshly opened level7. Scenes.Contact, Frames and Ride drive the level. Direct
 * SendMessage calls deliver collisions from chosen objects to show which colliders count.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {

	public LevelTests() {
		Scenes.Open("level7");
	}

	static MotoController Moto() {
		return Script<MotoController>();
	}

	static float Alpha() {
		return Find("head").GetComponent<SpriteRenderer>().color.a;
	}

	static Vector2 Offset(string layer) {
		return Find(layer).GetComponent<MeshRenderer>().material.mainTextureOffset;
	}

	[Fact]
	public void FinishIsCountedOnce() {
		Scenes.Contact("finish");
		Assert.True(Moto().finishBool);
		Moto().finishBool = false;
		Scenes.Contact("finish");
		Assert.False(Moto().finishBool);
	}

	[Fact]
	public void SosTriggerLosesItsColliderAndDropsItsBody() {
		Scenes.Contact("sos");
		Assert.Null(Find("rockfall").GetComponent<Collider2D>());
		Assert.True(Find("rock").GetComponent<Rigidbody2D>().simulated);
		Assert.True(Shown("sos sign"));
		Assert.False(Moto().wastedBool);
	}

	[Fact]
	public void RiderHittingTheGroundIsWasted() {
		Scenes.Contact("crash");
		Assert.True(Moto().wastedBool);
	}

	[Fact]
	public void OnlyTheRiderWastesAndOnlyRiderOrUntaggedShowTheSosSign() {
		Find("ground").SendMessage("OnCollisionEnter2D", new Collision2D(Find("rock")));
		Find("sos").SendMessage("OnCollisionEnter2D", new Collision2D(Find("finish line")));
		Assert.False(Moto().wastedBool);
		Assert.False(Shown("sos sign"));
		Find("ground").SendMessage("OnTriggerEnter2D", Find("rider").GetComponent<Collider2D>());
		Assert.True(Moto().wastedBool);
		Find("sos").SendMessage("OnCollisionEnter2D", new Collision2D(Find("rider")));
		Assert.True(Shown("sos sign"));
	}

	[Fact]
	public void WheelsAreJoinedToTheBody() {
		Rigidbody2D body = Find("body").GetComponent<Rigidbody2D>();
		Assert.Same(body, Find("wheel back").GetComponent<WheelJoint2D>().connectedBody);
		Assert.Same(body, Find("wheel front").GetComponent<WheelJoint2D>().connectedBody);
	}

	[Fact]
	public void BrokenSnowmanWaitsTwoSecondsFadesAndIsGone() {
		Scenes.Contact("break");
		Scenes.Frames(95);
		Assert.Equal(1, Alpha());
		Scenes.Frames(20);
		Assert.InRange(Alpha(), 0.5f, 0.99f);
		Scenes.Frames(50);
		Assert.Null(GameObject.Find("snowman"));
	}

	[Fact]
	public void UntouchedSnowmanStays() {
		Scenes.Frames(200);
		Assert.Equal(1, Alpha());
		Assert.NotNull(GameObject.Find("snowman"));
	}

	[Fact]
	public void LayersFollowTheCameraByDepth() {
		Scenes.Ride(2);
		Assert.Equal(-1, Find("trees").transform.position.x, 4);
		Assert.Equal(-2, Find("hills").transform.position.x, 4);
		Assert.Equal(-0.001f, Offset("mountains").x, 5);
		Assert.Equal(-0.0005f, Offset("sky").x, 5);
		Assert.Equal(-0.002f, Offset("snow near").x, 5);
		float drift = Offset("snow near").y;
		Transform camera = Camera.main.transform;
		camera.position = camera.position + new Vector3(0, 1, 0);
		Scenes.Frames(1);
		Assert.Equal(-0.5f, Find("trees").transform.position.y, 4);
		Assert.Equal(-1, Find("hills").transform.position.y, 4);
		Assert.Equal(drift + 0.002f, Offset("snow near").y, 5);
	}

	[Fact]
	public void LayersStayPutWhenTheCameraStartsAboveTheOrigin() {
		World.Load("level7");
		Camera.main.transform.position = new Vector3(0, 3, -10);
		Scenes.Frames(2);
		Assert.Equal(0, Find("trees").transform.position.y, 4);
	}
}
