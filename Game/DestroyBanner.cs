/*
 * Removes the banner via MobclixAndroid.destroyBanner whenever Rty is invoked.
 */
using UnityEngine;

public class DestroyBanner : MonoBehaviour {
	
	
	void Rty () {
	    MobclixAndroid.destroyBanner();
	}
}
