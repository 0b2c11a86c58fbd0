/*
 * Sets this object's Animator integer parameter QualeAnimazione, using the Animator cached at
 * Start.
 */
using UnityEngine;

public class MostraAnimazione : MonoBehaviour {
	
	Animator MioAnimator;
	
	void Start () {
		MioAnimator = transform.GetComponent<Animator>();
	}
	
	public void SettaParametroAnimazione(int QualeNumero){
		MioAnimator.SetInteger("QualeAnimazione",QualeNumero);
	}
   
}
