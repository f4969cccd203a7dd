/*
 * Shows floating text that rises one unit per second and fades by life_loss per second. Each
 * enable resets it to full opacity at MyInitialPosition plus SpawnOffset and restarts a 3.5-second
 * hide timer.
 */
using UnityEngine;

public class FractureTextEffect : MonoBehaviour
{

    public Vector3 SpawnOffset = Vector3.zero;
    public float life_loss;
    private float alpha;
    public Transform MyInitialPosition;

    public TextMesh myTextMesh;
    private Color tempColor;

    void OnEnable()
    {
        alpha = 1.0f;
        tempColor = myTextMesh.color;


        transform.position =  MyInitialPosition.position+SpawnOffset;
        CancelInvoke("DisableSelf");
        Invoke("DisableSelf", 3.5f);

    }

    void Update()
    {
        transform.Translate(Vector3.up * Time.deltaTime);
        // With life_loss 0.5, alpha reaches 0 after 2 seconds.
        alpha = alpha - Time.deltaTime * life_loss;

        tempColor = myTextMesh.color;
        tempColor.a = alpha;
        myTextMesh.color = tempColor;
    }

    void DisableSelf()
    {
        gameObject.SetActive(false);
    }
    

}
