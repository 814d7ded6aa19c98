/*
 * Closes the save/load panel and passes control back through GC_Controller.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public partial class SaveLoadController : MonoBehaviour {

	//Exit
	public void OnClickSaveLoadExit() {
		SC_Sounds.PlayClick ();
		// Put each slot on the page back into its unselected state before the panel is hidden.
		for (int i = 0; i < slotsPerPage; i++) {
			GO_DataSelected [i].SetActive (false);
			GO_DataUnselected [i].SetActive (true);
		}
		GO_SaveLoad.SetActive (false);
		GC_Controller.SaveLoadExit ();
	}


}
