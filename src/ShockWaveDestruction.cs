using UnityEngine;

public class ShockWaveDestruction : MonoBehaviour {

	ParticleSystem ps;
	public bool destroyParticle = false;

	// Use this for initialization
	void Start () {
	
		ps = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {

		if (destroyParticle)
		{
			Invoke("DestroyParticles", 1f);
			destroyParticle = false;
		}


	}

	void DestroyParticles()
	{
		Destroy(this.gameObject);
	}
}
