/*
 * Holds the button and price label used by each shop purchase entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseButton : MonoBehaviour
{
	public Button button;
	public FlexibleText priceLabel;
}
