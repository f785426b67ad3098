/*
 * Level-4 tool manager with a static instance and two effects. SprinklingSweet spawns a burst at a
 * fixed point for the boy or the girl, and 0.8 s later a falling particle attached to
 * mg_SweetDownPos; both use the same material and are destroyed after 8 s. OnClickSmallFlower
 * launches a small flower effect pushed upward.
 */
using UnityEngine;
using System.Collections;

public class ToolManagerLevel4 : ToolManagerEveryLevelBase {

	[SerializeField]
	private ParticleSystem pSweetParticle;

	[SerializeField]
	private ParticleSystem mx_pSweetDown;

	[SerializeField]
	private Material[] pSweetMaterial;	

	public GameObject m_smallflowereffect;

	public Transform mg_SweetDownPos;

	/// <summary>
	/// Size of the single upward push given to each clicked-flower effect.
	/// </summary>
	float m_sunlightforce = 150f;

	private static ToolManagerLevel4 _single = null;

	override protected void Awake()
	{
		base.Awake();
		_single = this;

		TestXML();
	}
	public static ToolManagerLevel4 getInstance()
	{
		return _single;
	}
	void TestXML()	
	{
	}

	protected override void OnCompleteToolShow()
	{

	}

	public void SprinklingSweet(bool isboy)
	{
		// Index 0 is the boy at x -2.5 and index 1 the girl at x 0; i picks both the point and the
		// material, so pSweetMaterial needs two entries.
		Vector3[] t = new Vector3[]{ new Vector3(-2.5f, 1.2f, 0f) ,new Vector3(0, 1.2f,0)};
		int i = isboy? 0 : 1;
		PlayOnceSprinklingSweet(i, t[i]);
		StartCoroutine(PlaySweetdown(i));

	}
	void PlayOnceSprinklingSweet(int t, Vector3 pos)
	{

		ParticleSystem p = Instantiate(pSweetParticle) as ParticleSystem;
		p.transform.position = pos;
		p.renderer.material = pSweetMaterial[t];
		Destroy(p.gameObject, 8f);
		BOSound.four_daoju_quanpingtexiao();
	}

	IEnumerator PlaySweetdown(int t)
	{
		yield return new WaitForSeconds(.8f);

		ParticleSystem p = Instantiate(mx_pSweetDown) as ParticleSystem;
		p.renderer.material = pSweetMaterial[t];
		Destroy(p.gameObject, 8f);
		FixedPointSweetdown(p.transform);
	}

	void FixedPointSweetdown(Transform p)
	{
		// Parenting and zeroing the local position puts the falling effect exactly at
		// mg_SweetDownPos, and it then follows that transform.
		p.parent = mg_SweetDownPos;
		p.localPosition = new Vector3(0f, 0f, 0);
	}

	public void OnClickSmallFlower(Vector3 T)
	{
		GameObject g = Instantiate(m_smallflowereffect) as GameObject;
		// Spawns two units above the touch point at a random scale between 0.4 and 1.
		g.transform.position = T + Vector3.up * 2f;
		g.transform.localScale = Vector3.one * Random.Range(.4f, 1f);
		g.rigidbody2D.AddForce(Vector2.up * m_sunlightforce);
		// As a trigger it does not collide physically with other colliders.
		g.collider2D.isTrigger = true;
		// The effect is removed after 5 s.
		Destroy(g, 5);
	}
}
