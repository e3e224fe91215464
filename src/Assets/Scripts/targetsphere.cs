/*
 * Moves a bonus sphere toward negative local forward and removes it after 10 seconds. A sword hit
 * adds 10 points, updates and animates the scene's "Text" label, plays a sound and shifts the
 * post-processing hue at random.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

public class targetsphere : MonoBehaviour
{
    public GameObject exp;
    public float speed;
    float timer;
    private ColorAdjustments colorAdjustments;
    public AudioClip clip;
    private void Awake()
    {
        
    }
    void Update()
    {
        transform.Translate(Vector3.forward * Time.deltaTime * speed * -1);
        timer += Time.deltaTime;
        if (timer>10)
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("sword"))
        {
            Instantiate(exp, transform.position, Quaternion.identity);
            GameObject.FindGameObjectWithTag("scripts").GetComponent<textController>().score += 10 ;
            // GameObject.Find searches the whole scene, so this updates the first object named
            // "Text", not a child of the sphere.
            GameObject.Find("Text").GetComponent<TextMeshPro>().text = GameObject.FindGameObjectWithTag("scripts").GetComponent<textController>().score.ToString();
            GameObject.Find("Text").GetComponent<Animator>().SetTrigger("point");
            other.GetComponent<AudioSource>().PlayOneShot(clip, 0.4f);
            // Destroy takes effect at the end of the frame, so the hue change below still runs.
            Destroy(gameObject);
            if (GameObject.FindGameObjectWithTag("volume").GetComponent<Volume>().profile.TryGet<ColorAdjustments>(out colorAdjustments))
            {
                colorAdjustments.hueShift.overrideState = true;
                // The integer Random.Range gives a whole number from -180 to 179.
                colorAdjustments.hueShift.value = Random.Range(-180, 180);
            }
        }
    }

}
