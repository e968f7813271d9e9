using UnityEngine;

[System.Serializable]
public class manage_metadata_panel : MonoBehaviour
{
	public GameObject MyMetadataPanel1;
	public GameObject myLittlePanel1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
	MyMetadataPanel1.SetActive(true);
	myLittlePanel1.SetActive(false);

	
	}
}
