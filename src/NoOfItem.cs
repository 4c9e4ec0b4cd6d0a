/*
 * Each frame shows the stock count of the item selected in ItemPageControls, read from the
 * MaterialsChange on the object with that name or, when that object's parent has a different name,
 * from its children, where the last child wins.
 */
using UnityEngine;

public class NoOfItem : MonoBehaviour {
	private Transform _transform;
	private	GameObject m_item;
	private	string m_itemName;
	public  GUIText  _noOfItem;// to be displayd on gui text
	void Start () 
		{
		_transform = transform;
				}
	void Update ()
		 {
			m_item = GameObject.Find("Controls");
			m_itemName = GameObject.Find("Controls").GetComponent<ItemPageControls>()._selectItemName;
			if(GameObject.Find(m_itemName).transform.parent.gameObject.name==m_itemName)
				_noOfItem.text  =  GameObject.Find(m_itemName).GetComponent<MaterialsChange>()._noOfThatItem.ToString();
			else 
				{
						foreach(Transform t in GameObject.Find(m_itemName).transform){
									 _noOfItem.text  =   t.GetComponent<MaterialsChange>()._noOfThatItem.ToString();
												}
				}
			}
}
