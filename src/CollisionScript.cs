/*
 * Runs a welding interaction: while another collider stays in this object's trigger and is named
 * as a crack, that crack's sprite fades out with sparks and welding sound. A fully faded crack is
 * destroyed and its arrow is stopped and hidden. For Crack1 to Crack3 a flag is set on the shared
 * GameManager singleton; for the lone Crack, Level1.weldB is called instead. Update fires the
 * Level2 completion once all three flags are set. Scene objects are looked up by exact name on
 * every call.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

    /// <summary>
    /// Clears the shared flags whenever this component starts, so the Update check begins from an
    /// unwelded state.
    /// </summary>
    void Start()
    {
        GameManager.Instance.weld1 = false;
        GameManager.Instance.weld2 = false;
        GameManager.Instance.weld3 = false;
        GameManager.Instance.weldAll = false;
    }

   
    /// <summary>
    /// Runs every physics step while a collider stays in this trigger. Each step takes 0.008 off
    /// the crack's alpha, so a crack starting at alpha 1 needs about 125 steps of contact before
    /// its else branch runs. Leaving early keeps the partial fade, because alpha is only ever
    /// lowered here.
    /// </summary>
    void OnTriggerStay(Collider other)
{

        Debug.Log("Trigger " + gameObject.name);
        Debug.Log("Trigger " + other.gameObject.name);

        if(other.gameObject.name == "Crack1")
              {
               
                    // Play is guarded by isPlaying so the sound is not restarted from the
                    // beginning on every step of contact.
                    if(!GameObject.Find("Welding").GetComponent<AudioSource>().isPlaying) GameObject.Find("Welding").GetComponent<AudioSource>().Play();
                    GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);

                  // The fade and finish branches are exclusive. The finish runs on the first step
                  // after alpha reaches zero or below, and alpha can end slightly negative after
                  // the last subtraction.
                  if(GameObject.Find ("Crack1").GetComponent<tk2dSprite>().color.a >0.0f){
                        Debug.Log("a**************");

                      GameObject.Find ("Crack1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find ("Crack1").GetComponent<tk2dSprite>().color.a - 0.008f);
 
                    }
                    else{
                        // Destroying DownArrowEffect alone does not end the bob, because iTween
                        // runs the motion in its own component. iTween.Stop halts that tween
                        // before the arrow is moved back and hidden.
                        Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
                        iTween.Stop(GameObject.Find ("Arrow1"));

                       GameObject.Find("Welding").GetComponent<AudioSource>().Stop();
                        GameObject.Find("Arrow1").transform.localPosition = new Vector3(-6.42f,-1.54f,0);
                        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                          GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                        Debug.Log("a");
                        // Destroying the crack takes it out of the trigger, and weld1 records the
                        // weld for the Update check.
                        Destroy(other.gameObject);
                        GameManager.Instance.weld1 = true;
                 
                    }

               
                  
              }


        // Crack2 and Crack3 repeat the Crack1 sequence with their own arrow and flag.
        if(other.gameObject.name == "Crack2")
        {

            if(!GameObject.Find("Welding").GetComponent<AudioSource>().isPlaying) GameObject.Find("Welding").GetComponent<AudioSource>().Play();
            GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);

            if(GameObject.Find ("Crack2").GetComponent<tk2dSprite>().color.a >0.0f){
                Debug.Log("a**************");
                
                GameObject.Find ("Crack2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find ("Crack2").GetComponent<tk2dSprite>().color.a - 0.008f);
                
            }
            else{
                
                GameObject.Find("Welding").GetComponent<AudioSource>().Stop();
                Destroy(GameObject.Find("Arrow2").GetComponent<DownArrowEffect>());
                iTween.Stop(GameObject.Find ("Arrow2"));

                GameObject.Find("Arrow2").transform.localPosition = new Vector3(-6.42f,-1.54f,0);
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                Debug.Log("a");
                Destroy(other.gameObject);
                GameManager.Instance.weld2 = true;
                
            }
            
            
            
        }


        if(other.gameObject.name == "Crack3")
        {

            if(!GameObject.Find("Welding").GetComponent<AudioSource>().isPlaying) GameObject.Find("Welding").GetComponent<AudioSource>().Play();
            GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);


            if(GameObject.Find ("Crack3").GetComponent<tk2dSprite>().color.a >0.0f){
                Debug.Log("a**************");

                GameObject.Find ("Crack3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find ("Crack3").GetComponent<tk2dSprite>().color.a - 0.008f);
                
            }
            else{
                
                GameObject.Find("Welding").GetComponent<AudioSource>().Stop();
                Destroy(GameObject.Find("Arrow3").GetComponent<DownArrowEffect>());
                iTween.Stop(GameObject.Find ("Arrow3"));
                GameObject.Find("Arrow3").transform.localPosition = new Vector3(-6.42f,-1.54f,0);
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                Debug.Log("a");
                Destroy(other.gameObject);
                GameManager.Instance.weld3 = true;
                
            }
            
            
            
        }


          
        // The lone Crack goes through the same fade but sets no flag. On completion it only hides
        // Arrow, stops no tween, and reports directly to Level1.
        if(other.gameObject.name == "Crack")
        {
            
            if(!GameObject.Find("Welding").GetComponent<AudioSource>().isPlaying) GameObject.Find("Welding").GetComponent<AudioSource>().Play();
            GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            
            if(GameObject.Find ("Crack").GetComponent<tk2dSprite>().color.a >0.0f){
                Debug.Log("a**************");
                
                GameObject.Find ("Crack").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find ("Crack").GetComponent<tk2dSprite>().color.a - 0.008f);
                
            }
            else{
                
                GameObject.Find("Welding").GetComponent<AudioSource>().Stop();
                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                Debug.Log("a");
                Destroy(other.gameObject);
                GameObject.Find("Level1").GetComponent<Level1>().weldB();
                
            }
            
            
            
        }
        
    
        

    }

    /// <summary>
    /// Hides the spark and stops the sound when contact ends, so the effects do not linger over a
    /// partly faded crack.
    /// </summary>
    void OnTriggerExit(Collider other){
        
        GameObject.Find ("Spark").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        GameObject.Find("Welding").GetComponent<AudioSource>().Stop();
    }
    
    void Update(){
        
        // weldAll latches after the first success, so Level2.weldB, the particle burst and its
        // sound fire only once, even though the three flags stay true on every frame after.
        if(!GameManager.Instance.weldAll && GameManager.Instance.weld1 && GameManager.Instance.weld2 && GameManager.Instance.weld3){
            
            
            
            GameObject.Find("Level2").GetComponent<Level2>().weldB();
            
            
            Debug.Log("123");
            
            GameObject.Find("TaskParticle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TaskParticle").GetComponent<AudioSource>().Play();
            GameManager.Instance.weldAll = true;
        }
        
        
    }
    
    
    
}
