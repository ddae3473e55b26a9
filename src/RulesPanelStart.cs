using UnityEngine;


public class RulesPanelStart : MonoBehaviour {

    private float ratio = 1;

    /// <summary>
    /// Raises the awake event.
    /// </summary>
    void Awake()
    {
        // Same 1024-based ratio as the menus, so the rules fit the screen width.
        ratio = 1024f / Screen.width;
    }

    // Use this for initialization
    void Start()
    {
        GameObject rulesDraggablePanel = GameObject.Find("RulesDraggablePanel");
        // The grid cells are wider (700) than the clip (590), so only one page of rules shows at a
        // time.
        Vector4 cr = new Vector4(0 , 0, 590 / ratio, 480 / ratio);
        rulesDraggablePanel.GetComponent<UIPanel>().clipRange = cr;

        GameObject rulesGrid = GameObject.Find("RulesGrid");
        rulesGrid.GetComponent<UIGrid>().cellWidth = 700 / ratio;
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {

    }
}
