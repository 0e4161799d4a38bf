/*
 * At start, wires three weakpoint objects to this boss. Each bossWeakpoint gets the bossHPCtrl
 * from this same object, the boss5 type and the shared animation-state component, and then init is
 * called with 200. All three are handed the same HP controller and animation component.
 */
using UnityEngine;

public class boss5Ctrl : MonoBehaviour {

	public GameObject weakpoint0;
	public GameObject weakpoint1;
	public GameObject weakpoint2;
	public bossCoreStateAnimation blargh;
	
	// Use this for initialization
	void Start () {
		
		weakpoint0.GetComponent<bossWeakpoint>().hpHook = this.GetComponent<bossHPCtrl>();
		weakpoint0.GetComponent<bossWeakpoint>().bossType = boss.boss5;
		weakpoint0.GetComponent<bossWeakpoint>().bossAnimStateHook = blargh;
		weakpoint0.GetComponent<bossWeakpoint>().init(200.0f);
		
		weakpoint1.GetComponent<bossWeakpoint>().hpHook = this.GetComponent<bossHPCtrl>();
		weakpoint1.GetComponent<bossWeakpoint>().bossType = boss.boss5;
		weakpoint1.GetComponent<bossWeakpoint>().bossAnimStateHook = blargh;
		weakpoint1.GetComponent<bossWeakpoint>().init(200.0f);

		weakpoint2.GetComponent<bossWeakpoint>().hpHook = this.GetComponent<bossHPCtrl>();
		weakpoint2.GetComponent<bossWeakpoint>().bossType = boss.boss5;
		weakpoint2.GetComponent<bossWeakpoint>().bossAnimStateHook = blargh;
		weakpoint2.GetComponent<bossWeakpoint>().init(200.0f);
	}
}
