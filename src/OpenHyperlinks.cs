/*
 * Opens a link from clicked TextMeshPro text. On a click it finds which link tag lies under the
 * mouse, using the canvas's world camera, and passes that link's ID to Application.OpenURL.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

[RequireComponent(typeof(TextMeshProUGUI), typeof(CanvasRenderer))]
public class OpenHyperlinks : MonoBehaviour, IPointerClickHandler
{
    public void OnPointerClick(PointerEventData eventData)
    {
        TextMeshProUGUI text = GetComponent<TextMeshProUGUI>();
        Vector3 mousePosition = Input.mousePosition;
        Camera mainCamera = text.canvas.worldCamera;

        int linkIndex = TMP_TextUtilities.FindIntersectingLink(text, mousePosition, mainCamera);

        // −1 means the click hit no link, so nothing opens.
        if (linkIndex != -1)
        {
            TMP_LinkInfo linkInfo = text.textInfo.linkInfo[linkIndex];
            Application.OpenURL(linkInfo.GetLinkID());
        }
    }
}
