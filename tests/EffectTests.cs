using UnityEngine;
using Xunit;

public class EffectTests : Stage
{
	/// <summary>
	/// Records the last rate handed to it, so a test can see whether a speed change reached this
	/// object.
	/// </summary>
	class Speed : NcEffectBehaviour
	{
		public float rate;
		public override void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime) { rate = fSpeedRate; }
	}

	static int Count(string name) { return Host.All<Transform>().FindAll(t => t.name == name).Count; }

	[Fact]
	public void SpinsAndPulses()
	{
		Transform t = Scenes.Make("glow").AddComponent<ParticleEffectBySelf>().transform;
		Host.Frames(25);
		// Twenty-five frames give 25 degrees of spin and a scale of 1.1.
		Assert.Equal(25, t.eulerAngles.z, 3);
		Assert.Equal(1.1f, t.localScale.x, 3);
		// By frame 88 the pulse has swung down to about 0.9.
		Host.Frames(63);
		Assert.Equal(0.9f, t.localScale.y, 1);
	}

	[Fact]
	public void FallsAfterDelayWithSpinningRay()
	{
		UpwardDirection fall = Scenes.Make("coin").AddComponent<UpwardDirection>();
		fall._speed = 1;
		fall._ray = Scenes.Make("ray").transform;
		// One second in, the coin has not moved yet while the ray has turned 50 degrees; a second
		// later the coin has dropped 0.98.
		Host.Seconds(1);
		Assert.Equal(0, fall.transform.position.y);
		Assert.Equal(50, fall._ray.eulerAngles.z, 3);
		Host.Seconds(1);
		Assert.Equal(-0.98f, fall.transform.position.y, 3);
	}

	[Fact]
	public void PlaysThreeWallSoundsThenGoes()
	{
		Scenes.Make("wall").AddComponent<WallSoundEffect>()._wallSoundPart = Scenes.Prefab("thud");
		// There is no copy of the sound by frame 51, two by frame 59, and the third by frame 67,
		// when the wall itself is gone.
		Host.Frames(51);
		Assert.Equal(0, Count("thud(Clone)"));
		Host.Frames(8);
		Assert.Equal(2, Count("thud(Clone)"));
		Host.Frames(8);
		Assert.Equal(3, Count("thud(Clone)"));
		Assert.Null(GameObject.Find("wall"));
	}

	[Fact]
	public void ParticleTravelsItsWaypointsInALoop()
	{
		float[] xs = { 0, 0.5f, 0.5f, 0, 0, 0 }, ys = { 0, 0, 0.5f, 0.5f, 0.4f, 0.25f };
		WavePointForParticle wave = Scenes.Make("path").AddComponent<WavePointForParticle>();
		wave._wavePoint = new Transform[6];
		for (int i = 0; i < 6; i++) wave._wavePoint[i] = Scenes.Make("p" + i, null, xs[i], ys[i]).transform;
		wave._particle = Scenes.Make("spark").transform;
		wave._particle.gameObject.AddComponent<Rigidbody>();
		// Each 0.5 leg takes about a second. At 4.5 seconds the particle has passed p4, p5 and p0
		// and is back on the first leg at x 0.2, which shows the path wraps.
		Host.Seconds(1);
		Assert.Equal(0.5f, wave._particle.position.x, 1);
		Host.Seconds(1);
		Assert.Equal(0.5f, wave._particle.position.y, 1);
		Host.Seconds(1);
		Assert.Equal(0, wave._particle.position.x, 1);
		Host.Seconds(1.5f);
		Assert.Equal(0.2f, wave._particle.position.x, 1);
		Assert.Equal(0, wave._particle.position.y, 2);
	}

	[Fact]
	public void DestroyRemovesItsObjectOnceTheIntervalHasPassed()
	{
		Destroy timer = Scenes.Make("spark").AddComponent<Destroy>();
		// The object is still there after one second and gone two frames later.
		Host.Seconds(1);
		Assert.NotNull(GameObject.Find("spark"));
		Host.Frames(2);
		Assert.Null(GameObject.Find("spark"));
	}

	[Fact]
	public void DontActiveKeepsObjectInactive()
	{
		GameObject go = Scenes.Make("fx");
		go.AddComponent<NcDontActive>();
		Assert.False(go.activeSelf);
		// Setting the object active again must not stick.
		go.SetActive(true);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void DetachHandsRuntimeSpeedToLink()
	{
		GameObject fx = Scenes.Make("fx");
		Speed link = Scenes.Make("trail").AddComponent<Speed>();
		NcDetachObject.Create(fx, link.gameObject);
		NcEffectBehaviour.AdjustSpeedRuntime(fx, 2);
		Assert.Equal(2, link.rate);
		// A call with bRuntime false is not passed on, so the link keeps 2.
		fx.GetComponent<NcDetachObject>().OnUpdateEffectSpeed(3, false);
		Assert.Equal(2, link.rate);
	}
}
