/*
 * Keeps a UI button over a plot whose ID is 1 to 6. The button, named "BUTTON_GRUND" plus the ID,
 * is looked up lazily. Each frame the button is hidden when the plot's mesh is not visible, or
 * when the plots on both sides are set in the main script's grundstuecke flags. Otherwise the
 * button is shown and moved to the screen point of the plot's x position at height yPos.
 */
using UnityEngine;

[System.Serializable]
public class grundstueckScript : MonoBehaviour
{
   GameObject main_;
   mainScript mS_;
   MeshRenderer myRenderer;
   GameObject camera_;
   Camera cam_;
   public GameObject myButton;
   public int ID;
   public float yPos;

   public  grundstueckScript()
    {
        yPos = 20;
    }

    public  virtual void Start()
    {
        main_ = GameObject.Find("Main");
        camera_ = GameObject.Find("Camera");
        cam_ = (Camera) camera_.GetComponent(typeof(Camera));
        mS_ = (mainScript) main_.GetComponent(typeof(mainScript));
        myRenderer = (MeshRenderer) GetComponent(typeof(MeshRenderer));
        FindMyButton();
    }

    public  virtual void Update()
    {
        // The range check also keeps the neighbour indices ID-1 and ID+1 between 0 and 7, so
        // grundstuecke must hold at least eight entries.
        if ((ID < 1) || (ID > 6))
        {
            return;
        }

        // Calling this every frame retries the lookup while the button is still missing. Find runs
        // only while myButton is null.
        FindMyButton();
        if (!myRenderer.isVisible)
        {
            HideButton();
        }
        else
        if ((mS_.grundstuecke[ID-1]) && (mS_.grundstuecke[ID+1]))
        {
            // Reached when both neighbours are set: for example, ID 3 tests entries 2 and 4.
            HideButton();
        }
        else
        {
            if (!myButton)
                return;
            if (!myButton.activeSelf)
                myButton.SetActive(true);
            // The camera's screen coordinates go straight into anchoredPosition. Each axis is
            // read, changed and written back because anchoredPosition returns a struct copy.
            Vector3 screenPos = cam_.WorldToScreenPoint(new Vector3(transform.position.x,yPos,0));
            Vector2 anchoredPos = ((RectTransform) myButton.GetComponent(typeof(RectTransform))).anchoredPosition;
            anchoredPos.x = screenPos.x;
            ((RectTransform) myButton.GetComponent(typeof(RectTransform))).anchoredPosition = anchoredPos;
            anchoredPos = ((RectTransform) myButton.GetComponent(typeof(RectTransform))).anchoredPosition;
            anchoredPos.y = screenPos.y;
            ((RectTransform) myButton.GetComponent(typeof(RectTransform))).anchoredPosition = anchoredPos;
        }

    }

    public  virtual void HideButton()
    {
        bool once = true;
        if (!myButton)
            return;

        // Because once is true, SetActive runs only when the button is currently active.
        if (myButton.activeSelf == once)
            myButton.SetActive(false);
    }

    public  virtual void FindMyButton()
    {
        if ((ID < 1) || (ID > 6))
            return;

        if (!myButton)
            myButton = GameObject.Find("BUTTON_GRUND"+ID);
        if (!myButton)
            Debug.Log("Grundstück-Button nicht gefunden: "+ID);
    }

    public  virtual void Main()
    {
    }
}
