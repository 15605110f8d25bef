using UnityEngine;

[System.Serializable]
public class rainscript : MonoBehaviour
{
    #region Globale Variablen (Inspector expose)

	/// <summary>
	/// Energy level above which a particle bursts and is destroyed.
	/// </summary>
	public float burstEnergy = 10;
	
	/// <summary>
	/// Explosion object.
	/// </summary>
	public Transform explosionObject;
    #endregion

    #region Lifecycle Methods

	/// <summary>
	/// Runs after all Update calls each frame. Assigning the shorter array back at the end is what
	/// removes burst particles from the emitter.
	/// </summary>
	public void LateUpdate() {

		// Get all particles
		var particles = GetComponent<ParticleEmitter>().particles;

		// Create new array where the destroyed particles are filtered out
		// Preset the length as we don't know how many unaffected particles are going to be available.
		var keepIndex = new int[particles.Length];
		// Number of kept particles and the next free slot in keepIndex, so kept particles keep
		// their original order.
		var count = 0;

		// Only energy strictly above burstEnergy bursts: with a limit of 10, a particle at 10
		// stays and one at 10.1 bursts.
		for (var i=0; i<GetComponent<ParticleEmitter>().particleCount; i++) {

			// Time to burst...
			if (particles[i].energy > burstEnergy) {

				// Maybe change the color of the particle.
				particles[i].color = Color.yellow;
				
				// And then create an explosion?
				if (explosionObject) {
					// One explosion per bursting particle, so many bursts in a frame spawn many
					// copies.
					Instantiate(explosionObject, particles[i].position, Quaternion.identity);
				}
			} else {
				
				// This one stays for now...
				keepIndex[count++] = i;
			}
		}

		// New particle array for the filtered array.
		var newParticles = new Particle[count];

		// Only the first count slots of keepIndex are filled. If nothing bursts, the same
		// particles are written back unchanged.
		for (var j=0; j<count; j++) {

			// Copy the still existing particles to the new array.
			newParticles[j] = particles[keepIndex[j]];
		}

		// Apply filtered particle array.
		GetComponent<ParticleEmitter>().particles = newParticles;
	}
	#endregion
}
