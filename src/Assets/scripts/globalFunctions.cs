/*
 * Linearly remaps s from the range a1 to a2 onto b1 to b2, so fit(5, 0, 10, 0, 100) gives 50.
 */
using UnityEngine;

public class globalFunctions {

	public static float fit(float s,float a1,float a2,float b1,float b2) {
		return (b1 + (s-a1)*(b2-b1)/(a2-a1));
	}
}
