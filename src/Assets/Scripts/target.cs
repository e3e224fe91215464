/*
 * Moves a target toward negative local forward at the speed the spawner sets. A sword hit plays
 * feedback, adds one point to the shared score and removes the target a second later. Unhit
 * targets are destroyed after 10 seconds.
 */
using TMPro;
using UnityEngine;

public class target : MonoBehaviour
{
    bool destroy;
    float timer;
    float lifeTimer;
    public float speed;
    public GameObject effect;
    public AudioClip[] clips;
    /// <summary>
    /// Cycles 0, 1, 2 so successive hits rotate through the first three clips, so clips needs at
    /// least three entries.
    /// </summary>
    int clipIndex;
    // Update is called once per frame
    void Update()
    {
        if (destroy)
        {
            timer += Time.deltaTime;
            // The one-second delay leaves time for the "hit" animation and the score label before
            // removal.
            if (timer>1)
            {
                Destroy(gameObject);
            }
        }
        lifeTimer += Time.deltaTime;
        if (lifeTimer>10)
        {
            Destroy(gameObject);
        }

        transform.Translate(Vector3.forward * Time.deltaTime * speed * -1);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("sword"))
        {
            GetComponent<Animator>().SetTrigger("hit");  
            Instantiate(effect, transform.position, Quaternion.identity);
            Camera.main.GetComponent<Animator>().SetTrigger("shake");
            other.GetComponent<AudioSource>().PlayOneShot(clips[clipIndex],0.4f);
            clipIndex++;
            // The score lives on the textController of the object tagged "scripts"; the new total
            // is written on this target's own child "Text".
            GameObject.FindGameObjectWithTag("scripts").GetComponent<textController>().score++;
            transform.Find("Text").GetComponent<TextMeshPro>().text = GameObject.FindGameObjectWithTag("scripts").GetComponent<textController>().score.ToString();
            destroy = true;
        }
        if (clipIndex==3)
        {
            clipIndex = 0;
        }
    }

}
