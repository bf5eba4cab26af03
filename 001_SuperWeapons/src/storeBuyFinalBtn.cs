/*
 * Empty MonoBehaviour with only an explicit parameterless constructor.
 */
using UnityEngine;
using App42;
using App42.Storage;
using App42.Common;
using App42.Service.User;

using KGFUtils.Settings;
using UnityEngine.UI;
using LitJson;

public class storeBuyFinalBtn : MonoBehaviour {


	public storeBuyFinalBtn(){
	}
	
}
