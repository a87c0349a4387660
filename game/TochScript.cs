using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class TochScript : MonoBehaviour {
	public CarControleScript carScript;                      //ссылка на скрипт
	private CarControleNitro nitro;    //ссылка на скрипт нитро
	//выводим кнопки на экран
	public Rect buttonBrake;
	public Rect buttonNitro;
	//выполняется при старте игры (после инициализации)
	public virtual void Start() {
		carScript = (CarControleScript) 	transform.root.gameObject.GetComponent("CarControleScript");	//получение компонента CarControleScript
		nitro = (CarControleNitro) 			transform.root.gameObject.GetComponent("CarControleNitro");		//получение компонента CarControleNitro
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetKey("y")) carScript.braked = true;		//если нажата клавиша "Y", то тормозим
	}
	
	
	public virtual void OnGUI() {
		if (GUI.Button(buttonBrake, "Brake")) 	carScript.braked = true; 	//вывести кнопку Brake и применить торможение при нажатии на нее
	}
}
