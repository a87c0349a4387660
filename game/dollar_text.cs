using UnityEngine;
using UnityEngine.UI;



	public class dollar_text : MonoBehaviour {




		// Use this for initialization
		void Start () {

		}

		// Update is called once per frame
		void Update () {
			// Reread every frame; a missing key shows 0.
			GetComponent<Text>().text = PlayerPrefs.GetInt("Dollars_Total") + " $";



		}


	}
