using UnityEngine;

public static class AnimatorExtension {

	public static bool IsAnimation(this Animator anim, string name) {
		return BoyAnimCtr.IsAnimation(anim, name);
	}
}
