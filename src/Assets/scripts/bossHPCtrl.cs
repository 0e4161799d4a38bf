using UnityEngine;

public class bossHPCtrl : MonoBehaviour {
	//in-editor: the sum of the boss's weakpoint HP
	public float bossHP = 600f;

	public float getBossHP() {
		return bossHP;
	}

	public void doDamage(float inDamage) {
		if( bossHP <= 0 ) {
			return;
		}
		bossHP -= inDamage;
		if( bossHP <= 0 ) {
			//boss defeated: release the sequencer's wait
			GameObject.Find("_main").GetComponent<sequencer>().clearWait();
		}
	}
}
