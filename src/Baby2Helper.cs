using UnityEngine;

/// <summary>
/// The purchase helper: asks the store whether the player owns the premium unlock and keeps the
/// answer.
/// </summary>
public class Baby2Helper {

	public static string APPBASE64;
	public static string APPSKUPREMIUM;
	public static string APPIDENTIFITER;

	private static Baby2Helper _single;

	private bool mPremiumOwned = false;

	public static Baby2Helper getInstance() {
		if (_single == null) {
			_single = new Baby2Helper();
		}
		return _single;
	}

	public void CheckUser() {
		mPremiumOwned = AppStore.Store.IsOwned(APPIDENTIFITER, APPSKUPREMIUM);
		if (Debug.isDebugBuild) {
			Debug.Log(APPSKUPREMIUM + (mPremiumOwned ? " owned" : " not owned"));
		}
	}

	public bool IsPremiumOwned() {
		return mPremiumOwned;
	}
}
