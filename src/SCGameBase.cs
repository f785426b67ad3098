using UnityEngine;

/// <summary>
/// Base of the touch and singleton classes: an inspector flag that prints clicks, and this object's
/// sprite renderer.
/// </summary>
public class SCGameBase : MonoBehaviour {

	public bool debug = false;

	private SpriteRenderer _sprender;
	protected SpriteRenderer sprender {
		get {
			if (_sprender == null) {
				_sprender = GetComponent<SpriteRenderer>();
			}
			return _sprender;
		}
	}
}
