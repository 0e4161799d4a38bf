//this script holds static data definitions for the whole game

using UnityEngine;

/// <summary>
/// Entry i of padCounts pairs with entry i of twistAmount; both arrays have seven entries.
/// </summary>
public static class mainData{
	public static int[] padCounts = new int[] {5, 5, 6, 6, 7, 7, 8};
	public static int[] twistAmount = new int[] {0, 10, 20, 30, 40, 50, 60};
}

public static class powerUpData {

		public static float speed = 6.0f; 
}

public static class playerUnitData {

	//speed 	- how fast it turns, small is slow
	public static float speed (playerUnits incoming) {
		// Any player unit not listed, including new playerUnits values, turns at 5.
		switch(incoming) {
		case playerUnits.A_absorber:	return 10.0f;
		case playerUnits.B_disassembler:	return 10.0f;
		case playerUnits.C_Ldisassembler:	return 20.0f;
		case playerUnits.D_shield:			return 10.0f;
		case playerUnits.E_sideCruiser:	return 10.0f;
		case playerUnits.G_bitDrill:		return 15.0f;
		case playerUnits.H_boltZapper:		return 30.0f;
		default: 	return 5.0f;
		}
	}
	//cost		- how much player energy it costs to fire this unit
	public static float energyCost (playerUnits incoming) {
		// Unlisted units cost no energy to fire.
		switch(incoming) {
		case playerUnits.A_absorber:	return 10.0f;
		case playerUnits.B_disassembler:	return 10.0f;
		case playerUnits.C_Ldisassembler:	return 30.0f;
		case playerUnits.D_shield:			return 50.0f;
		case playerUnits.E_sideCruiser:	return 10.0f;
		case playerUnits.G_bitDrill:		return 50.0f;
		case playerUnits.H_boltZapper:		return 60.0f;
		default: 	return 0.0f;
		}
	}

	/// <summary>
	/// Unlisted units deal 0 damage, and so does A_absorber.
	/// </summary>
	public static float damage (playerUnits incoming) {
		switch(incoming) {
		case playerUnits.A_absorber:	return 0.0f;
		case playerUnits.B_disassembler:	return 10.0f;
		case playerUnits.C_Ldisassembler:	return 35.0f;
		case playerUnits.D_shield:			return 5.0f;
		case playerUnits.E_sideCruiser:	return 20.0f;
		case playerUnits.G_bitDrill:		return 120.0f;
		case playerUnits.H_boltZapper:		return 100.0f;
		default: 	return 0.0f;
		}
	}



}

/// <summary>
/// Stat tables keyed by virusUnits; VA_null, VLAST_null and any unlisted value fall through to the
/// default of 0.
/// </summary>
public static class enemyData {
	public static float getDamageFromPowerUp() {
		return 25.0f;
	}

	//selected unit speed
	public static float virusSpeed(virusUnits selectedUnit){
		// Units moving at 0 include VA_null and VLAST_null.
		switch(selectedUnit) {
			case virusUnits.VB_trojanData: 		return 6.0f;
			case virusUnits.VC_bullet: 		 	return 7.0f;
			case virusUnits.VD_shieldBomb: 		return 6.0f;
			case virusUnits.VE_codeAbsorber: 	return 4.0f;
			case virusUnits.VF_bitShifter: 		return 4.0f;
			case virusUnits.VG_neuralWhip: 		return 7.0f;
			case virusUnits.VH_wall: 			return 7.0f; 
			case virusUnits.VI_remoteCannon: 	return 3.0f;
			case virusUnits.VJ_trueFalse: 		return 4.0f;
			case virusUnits.VK_drainBit: 		return 3.0f;
			case virusUnits.VL_megaDrainBit: 	return 3.0f;
			case virusUnits.VM_DrillTrain: 		return 5.0f;
			case virusUnits.VN_protectedData: 	return 6.0f;
			case virusUnits.VO_spikedOrb: 		return 6.0f;
			case virusUnits.VP_movingWall:		return 4.0f;
			default: 							return 0.0f;
		}
	}

	//initial value of the current virus health bar
	public static float virusInitialHP(virusUnits selectedUnit){
		// This value seeds both current and max HP in initializeVirus, so the weakpoint glow
		// percent is measured against it.
		switch(selectedUnit) {
			case virusUnits.VB_trojanData: 		return 20.0f;
			case virusUnits.VC_bullet: 		 	return 5.0f;
			case virusUnits.VD_shieldBomb: 		return 80.0f;
			case virusUnits.VE_codeAbsorber: 	return 50.0f;
			case virusUnits.VF_bitShifter: 		return 1.0f;
			case virusUnits.VG_neuralWhip: 		return 80.0f;
			case virusUnits.VH_wall: 			return 99.0f; 
			case virusUnits.VI_remoteCannon: 	return 50.0f;
			case virusUnits.VJ_trueFalse: 		return 50.0f;
			case virusUnits.VK_drainBit: 		return 50.0f;
			case virusUnits.VL_megaDrainBit: 	return 50.0f;
			case virusUnits.VM_DrillTrain: 		return 80.0f;
			case virusUnits.VN_protectedData: 	return 40.0f;
			case virusUnits.VO_spikedOrb: 		return 95.0f;
			case virusUnits.VP_movingWall: 		return 99.0f;
			default: 							return 0.0f;
		}
	}

	//damage the virus unit does to player
	public static float getDamage(virusUnits selectedUnit){
		// VP_movingWall is not listed here, so it deals 0 damage, like VH_wall.
		switch(selectedUnit) {
			case virusUnits.VB_trojanData: 		return 20.0f;
			case virusUnits.VC_bullet: 		 	return 10.0f;
			case virusUnits.VD_shieldBomb: 		return 60.0f;
			case virusUnits.VE_codeAbsorber: 	return 30.0f;
			case virusUnits.VF_bitShifter: 		return 1.0f;
			case virusUnits.VG_neuralWhip: 		return 80.0f;
			case virusUnits.VH_wall: 			return 0.0f; 
			case virusUnits.VI_remoteCannon: 	return 20.0f;
			case virusUnits.VJ_trueFalse: 		return 50.0f;
			case virusUnits.VK_drainBit: 		return 50.0f;
			case virusUnits.VL_megaDrainBit: 	return 50.0f;
			case virusUnits.VM_DrillTrain: 		return 80.0f;
			case virusUnits.VN_protectedData: 	return 20.0f;
			case virusUnits.VO_spikedOrb: 		return 95.0f;
			default: 							return 0.0f;
		}
	}


}
/// <summary>
/// Seven entries, the same length as the mainData arrays.
/// </summary>
public static class weaponsAtGameStart {
	//the weapons for a player at the begin of the game
	public static readonly int[]  weaponsAtStart = new int[] { 0, 2, 3, 3, 3, 4, 5 };
}
