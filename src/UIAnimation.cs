using System.Collections;
using UnityEngine;

public class UIAnimation : MonoBehaviour
{
    public static UIAnimation Instance;

    Vector3 tipPosition;
    bool tipPositionKept;
    // Counts the tips shown, so only the newest one hides the panel.
    int tipCount;

    void Awake()
    {
        Instance = this;
    }

    public void TransformPosition(RectTransform rect, Vector3 from, Vector3 to, float seconds, float delay)
    {
        StartCoroutine(MovePosition(rect, from, to, seconds, delay));
    }

    IEnumerator MovePosition(RectTransform rect, Vector3 from, Vector3 to, float seconds, float delay)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        for (float t = 0; t < seconds; t += Time.deltaTime)
        {
            rect.localPosition = Vector3.Lerp(from, to, t / seconds);
            yield return null;
        }
        rect.localPosition = to;
    }

    /// <summary>
    /// Slides the tip up 100 units into its resting position, taken on the first call, and hides
    /// it 2 seconds later unless a newer tip has started meanwhile.
    /// </summary>
    public void TipViewAni(GameObject ui)
    {
        RectTransform rect = ui.GetComponent<RectTransform>();
        if (!tipPositionKept)
        {
            tipPosition = rect.localPosition;
            tipPositionKept = true;
        }
        TransformPosition(rect, new Vector3(tipPosition.x, tipPosition.y - 100, tipPosition.z), tipPosition, 0.3f, 0f);
        tipCount++;
        StartCoroutine(HideTip(ui, tipCount));
    }

    IEnumerator HideTip(GameObject ui, int count)
    {
        yield return new WaitForSeconds(2);
        if (count == tipCount)
        {
            ui.SetActive(false);
        }
    }
}
