/*
 * Runs the opening rocket checkpoint. For 3 seconds the body is hidden, the child audio source
 * plays and the shadow projector's size follows ScaleTo of the timer. When the timer ends, it
 * shows the body, hands control to the player through SetActiveAfterOpeningSequence, shakes the
 * camera at the player, plays startSound and stops the child audio.
 */
using UnityEngine;

public class RocketCheckpointScript: BaseCheckpointScript {

    public AudioClip startSound;

    public override void Reset() {
        GameVars.AddCheckpoint(gameObject);
        state = 0;
    }

    /// <summary>
    /// The respawn point is the child named ExitPosition.
    /// </summary>
    public override Vector3 GetPlayerResetPosition() {
        return TNUtils.GetChildGO(gameObject, "ExitPosition").transform.position;
    }

    private float timer;
    private float timerMax;
    private GameObject body;
    Projector shadowProjector;

    AudioSource source;
    void Start () {
        body = TNUtils.GetChildGO(gameObject, "Body");
        shadowProjector = TNUtils.GetChildGO(gameObject, "Shadow").GetComponent<Projector>();
        body.SetActive(false);
        state = 0;
        timer = timerMax = 3;

        source=GetComponentInChildren<AudioSource>();
        source.Play();
    }

    void Update () {
        if (state==0) {
            timer -= Time.deltaTime;
            if (timer <= 0) {
                timer = 0;
                state = 1;
                body.SetActive(true);
                GameVars.playerScr.SetActiveAfterOpeningSequence();
                GameVars.playerScr.StartCameraShake(GameVars.playerGO.transform.position);

                AudioHolderScript.OneShot(startSound);

                source.Stop();
            }

            shadowProjector.orthographicSize = TNUtils.ScaleTo(1, 0, 0, timerMax,timer);
        }
	}
}
