/*
 * Drops coconuts from a tree on tap: each tap restarts the tree animation and lets the manager
 * pick one coconut that is not already dropping. The dropped coconut is a clone given a collider
 * and rigidbody so physics makes it fall while it fades, and the original on the tree is hidden
 * and faded back in before it may drop again. OnInit must run before OnClick.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]public class CoconutManager
	{
		public class Coconut
		{
			public Transform m_node;
			public SpriteRenderer m_render;
			public Vector3 m_srcPosition;
			
			bool m_canDown = true;
			
			public Coconut(GameObject g)
			{
				m_node = g.transform;
				m_render = g.GetComponent<SpriteRenderer>();
				m_srcPosition = m_node.localPosition;
			}
			
			public bool IsCanDown()
			{ return m_canDown; }
			
			public void OnDown(MonoBehaviour mono)
			{
				// Both coroutines run on the passed MonoBehaviour, because this plain class cannot
				// start coroutines itself.
				mono.StartCoroutine(_down());
				mono.StartCoroutine(PlaySound_Down());
			}

			IEnumerator PlaySound_Down()
			{ yield return new WaitForSeconds(0.3f); BOSound.seven_yeshu_yezidiaoluo(); }

			IEnumerator _down()
			{
				m_canDown = false;
				GameObject g = (GameObject)Object.Instantiate(m_node.gameObject);
				g.transform.position = m_node.position;

				g.AddComponent< BoxCollider2D >();
				g.AddComponent< Rigidbody2D >();

				L7Utils.FadeTo(g, 1, 0, 6);

				setAlpha(0);


				// Regrowth takes 0.5 s plus 20 alpha steps of 0.05, each at least a frame; the
				// coconut cannot drop until it ends.
				yield return new WaitForSeconds(0.5f);
				float a = 0;
				while (a < 1)
				{
					a += 0.05f;
					setAlpha(a > 1 ? 1 : a);
					yield return new WaitForSeconds(0.016f);
				}
				m_canDown = true;
			}

			void setAlpha(float a)
			{
				Color color = m_render.color;
				color.a = a;
				m_render.color = color;
			}
		}

		public GameObject[] m_coconut = null;
		
		Coconut[] m_every;
		
		public void OnInit()
		{
			int a = m_coconut.Length;
			m_every = new Coconut[a];
			while (a-- > 0)
			{ m_every[a] = new Coconut(m_coconut[a]); }
		}
		
		public void OnClick(MonoBehaviour mono)
		{
			int a = m_every.Length;
			// Scans from the last coconut down and drops only the first free one; if every coconut
			// is busy the tap drops nothing.
			while (a-- > 0)
			{
				if (m_every[a].IsCanDown())
				{ m_every[a].OnDown(mono); break; }
			}
		}
	}


public class L7CoconutTree : L7TouchBase {

	public CoconutManager m_CoconutManager;

	protected override void MoveToCompleteShadow(float t = 0.4f)
	{OtherMoveToShadowAboutCollider2D(t);}

    public override void OnWhenCompleteScene()
    {
        getAnimator().speed = 1;

        ChangToState(_ondown, OnEmpty, OnEmpty, OnDoing);
        // Halves the collider each time it runs, e.g. a 2×4 box becomes 1×2; non-box colliders are
        // left as they are.
        ChangedHitRectToHalf();
    }

	void Start () {
        // 一开始播放动画会卡顿，影响加载。
        getAnimator().speed = 0;
		m_CoconutManager.OnInit();
	}

	bool _ondown(Vector3 T)
	{
        getAnimator().Play("Coconut tree_3", 0, 0f);
		m_CoconutManager.OnClick(this);
		return false;
	}

    void ChangedHitRectToHalf()
    {
        BoxCollider2D box = collider2D as BoxCollider2D;
        if (box != null)
        {
            Vector2 s = box.size;
            s.x *= 0.5f;
            s.y *= 0.5f;
            box.size = s;
        }
    }
}
