/*
 * On each left mouse click, casts a ray from the main camera up to 1000 units. If it hits an
 * object tagged Resp, it creates a GameObject with an Animator using anim and a SpriteRenderer
 * showing spr, plus a second, empty GameObject. The counter n makes each pair's names unique.
 */
using UnityEngine;

public class create_pers : MonoBehaviour 
{
    Ray ray;
    RaycastHit hit;
    public GameObject person;
    public GameObject box;
    int n;

    public RuntimeAnimatorController anim;
    public Sprite spr;
    void Start()
    {
        
    }

    void Update()
    {
        
        if (Input.GetMouseButtonDown(0))
        {
            // These locals shadow the ray and hit fields of the same names.
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Physics.Raycast only hits 3D colliders, so the Resp object needs one.
            if (Physics.Raycast(ray, out hit, 1000))
            {
                if (hit.transform.tag == "Resp")
                {
                    {
                        // New objects are created at the world origin with no parent. person and
                        // box keep only the most recent pair.
                        person = new GameObject("pidor"+ n);
                        person.AddComponent<Animator>().runtimeAnimatorController = anim;
                        person.AddComponent<SpriteRenderer>().sprite = spr;

                        box = new GameObject("pidorskaya korobka"+ n);

                        // n is incremented only after a successful hit, so the numbering counts
                        // created pairs rather than clicks.
                        n++;
                    }
                }
            }
        }
    }
}
