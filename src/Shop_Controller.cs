/*
 * Persists across scene loads. When Open_Shop runs, it spawns the shop prefab as its child named
 * menu_shop unless that object already exists, and can_open stays false for about 0.8 seconds
 * meanwhile.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Shop_Controller : MonoBehaviour
{

	public virtual  void Start (){
		DontDestroyOnLoad(transform.gameObject);

	}

	public bool can_open;

	public Shop_Controller (){
		can_open = true;
	}

	public GameObject shop;

	public virtual  IEnumerator Open_Shop (){
		can_open = false;
		
		yield return new WaitForSeconds(0.4f);
		
		
		if(!GameObject.Find("menu_shop")){
			GameObject menu_shop_clone = Instantiate(shop);
			menu_shop_clone.transform.name = "menu_shop";
			menu_shop_clone.transform.parent = transform;
		}
		
		
		yield return new WaitForSeconds(0.4f);
		
		
		can_open = true;
		
	}

}
