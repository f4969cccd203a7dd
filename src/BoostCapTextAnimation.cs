/*
 * Runs a short pop-up on each enable. It snaps the text to the down marker, animates it toward the
 * up marker over 0.3 seconds, and a second later animates it back. Then it adds its TextMesh to
 * the speedometer's Text_gascapCollected_List and deactivates itself.
 */
using UnityEngine;

public class BoostCapTextAnimation : MonoBehaviour {

    public AISX.PRIDALINAnimationCurve Curve_TextMovement;
    public Transform GasCapIndicatorText_Position_Up;
    public Transform GasCapIndicatorText_Position_Down;

    public SpeedoMeter Obj_SpeedoMeter_Script;

    public TextMesh myOwnTextMesh;

    void OnEnable()
    {
        // The start uses the marker's world position, while both animation targets use the
        // markers' local positions.
        transform.position = GasCapIndicatorText_Position_Down.position;

        AISX.Animation2D.DoAnimate(
                            transform,
                            GasCapIndicatorText_Position_Up.localPosition,
                            AISX.Animation2D.AnimationMode.LocalPosition,
                            false,
                            0,                                                          // startDelay 
                            Curve_TextMovement,
                            0.3f,                                                      // Anim Length
                            new Vector3(1f, 1f, 1f)
                            );
        // The name must match AnimateBack exactly, since Invoke looks methods up by string.
        Invoke("AnimateBack", 1);
    }
    void AnimateBack()
    {

        AISX.Animation2D.DoAnimate(
                            transform,
                            GasCapIndicatorText_Position_Down.localPosition,
                            AISX.Animation2D.AnimationMode.LocalPosition,
                            false,
                            0,                                                          // startDelay 
                            Curve_TextMovement,
                            0.3f,                                                      // Anim Length
                            new Vector3(1f, 1f, 1f)
                            );

        // Adding the TextMesh back to the speedometer's list here makes it available there again
        // once this pop-up is hidden.
        Obj_SpeedoMeter_Script.Text_gascapCollected_List.Add(myOwnTextMesh);

        // Being disabled means the next SetActive(true) runs OnEnable again and restarts the whole
        // cycle.
        transform.gameObject.SetActive(false);
    }



}
