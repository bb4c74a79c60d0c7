// Stand-in for the AdMob banner plug-in: shows no ad.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	bool loaded;
	public void Load() { loaded = true; print("ad loaded"); }
	public void Show() { if (loaded) print("ad shown"); }
	public void Hide() => print("ad hidden");
}
