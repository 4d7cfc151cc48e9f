/*
 * Moves an enemy along a list of path points and handles its health and death. Awake overwrites
 * the first point with the enemy's own transform, so the walk starts from where it spawned.
 * Starting health grows with the wave number in Vagues.currentWave.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public Transform[] pathpoint;
	private int currentPathPoint;
	private Vector3 velocity;
    public static float speed = 10;
    public static int PointsValue = 100;
	public static int StartHealth = 3;
	public int life;
	
	// Use this for initialization
	void Awake () {
		pathpoint[0] = transform;
	}
	
	void Start () {
		life = StartHealth;
		// For example, wave 2 gives 3 + 2 = 5 hits to kill.
		life = life + Vagues.currentWave;
	}
	
	void Update(){
		if(currentPathPoint < pathpoint.Length){
			Vector3 target = pathpoint[currentPathPoint].position;
			
			Vector3 distance = target - transform.position;
			velocity = rigidbody.velocity;
			
			// Within one unit of a point it advances to the next. Past the last point, the stored
			// velocity is reapplied unchanged.
			if(distance.magnitude < 1){
				currentPathPoint ++;
			}else{
				velocity = distance.normalized * speed;
			}
				
		}
		
		rigidbody.velocity = velocity;
		
		if(life >= 3){
			gameObject.renderer.material.color = Color.green;
		}
		if(life == 2){
			gameObject.renderer.material.color = Color.yellow;
		}
		if(life == 1){
			gameObject.renderer.material.color = Color.red;
		}	
								
	}
	
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag == "fin"){
			Destroy(gameObject);
		}else if(obj.gameObject.tag == "bullet1"){
			// Only the hit that brings life to exactly 0 awards 10 score and 50 gold.
			life --;
			if(life == 0){
				MonScore.score +=10;
                GoldDisplay.Gold +=50;
				Destroy(gameObject);
			}
		}
	}
}
