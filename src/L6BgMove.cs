/*
 * Background strip that stays still until OnActive, then scrolls at m_speed and wraps by twice
 * m_width.
 */
using UnityEngine;

public class L6BgMove : MonoBehaviour 
{
	public float m_width;
	public float m_speed;
	
	bool mIs_Move = false;
	
	void Start () 
	{
        ToolManagerLevel6.getInstance().addL8ParticlePao(this) ;
	}
	
	public void OnActive()
	{
		mIs_Move = true;
	}
	
	void Update () 
	{
		if(mIs_Move)
		{
			transform.position += Vector3.right * m_speed * Time.deltaTime;
			
			if((m_speed < 0 && transform.position.x < -m_width)
           	|| (m_speed > 0 && transform.position.x > m_width))
			{
				float direction = m_speed > 0 ? -1 : 1 ;
				// Example: with width 10 and speed -1, at x = -10.02 it adds 20 and lands at 9.98.
				transform.position += Vector3.right * direction * 2 * m_width;
			}
		}
	}
}
