/*
 * Exposes the OnLocalize broadcast that enabled LocalizationText components subscribe to.
 * InitValue gives a new text a dark gray color, a 160×30 size and the UI layer.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class LocalizationManager
{
	public static Action OnLocalize;
	public const string kUILayerName="UI";
	public static void InitValue(LocalizationText txt)
	{
		txt.color=new Color(0.196078434f,0.196078434f,0.196078434f);
		RectTransform rect = txt.GetComponent<RectTransform> ();
		rect.sizeDelta = new Vector2 (160, 30);
		txt.gameObject.layer = LayerMask.NameToLayer (kUILayerName);
	}
}
