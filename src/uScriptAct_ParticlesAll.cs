/*
 * Starts or stops particles on a set of GameObjects, covering both the legacy ParticleEmitter
 * component and ParticleSystem. Each target and its children are searched for both kinds. Start
 * turns emission on or plays, and Stop turns emission off or stops. Either input may first clear
 * the particles already alive, and null entries in the target array are skipped.
 */
using UnityEngine;

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodePath("!Project-Z/Actions/Particles")]

[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Particles")]
[NodeToolTip("Start and stop particle emitters. Optionally clear all particles before starting or after stopping.")]
[FriendlyName("Particles All", "Start and stop particle emitters.")]
public class uScriptAct_ParticlesAll : uScriptLogic
{
    public bool Out { get { return true; } }

    [FriendlyName("Start Emitting")]
	public void StartEmitting(
        GameObject[] Target,
        bool ClearParticles)
	{
        foreach (GameObject item in Target)
        {
            // A null entry is skipped, so one missing object does not stop the rest from being
            // processed.
            if (item == null)
                continue;

            // GetComponentsInChildren includes the object itself and, by default, only active
            // children.
            ParticleEmitter[] emitters = item.GetComponentsInChildren<ParticleEmitter>();
            foreach (ParticleEmitter emitter in emitters)
            {
                // Clearing before emission is switched on means the start begins from an empty
                // emitter.
                if (ClearParticles)
                    emitter.ClearParticles();

                emitter.emit = true;
            }

            ParticleSystem[] systems = item.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem system in systems)
            {
                if (ClearParticles)
                    system.Clear();

                // Nested particle systems get Play as well, because the child search already found
                // them.
                system.Play();
            }

        }
	}

    [FriendlyName("Stop Emitting")]
    public void StopEmitting(
            [FriendlyName("Target", "The Target GameObject(s) to start/stop particles on. Note: The Target GameObject must be setup in Unity to use particles (have the appropriate particle component assigned and set up).")]
        GameObject[] Target,
            [FriendlyName("Clear Particles", "Whether or not to immediately clear all the particles already emitted by Target emitters - will be cleared before starting or after stopping.")]
        [DefaultValue(false)]
        [SocketState( false, false )]
        bool ClearParticles)
	{
        foreach (GameObject item in Target)
        {
            if (item == null)
                continue;

            ParticleEmitter[] emitters = item.GetComponentsInChildren<ParticleEmitter>();
            foreach (ParticleEmitter emitter in emitters)
            {
                if (ClearParticles)
                    emitter.ClearParticles();

                // Emission is only switched off here. Particles that are still alive finish their
                // lifetime unless ClearParticles removed them.
                emitter.emit = false;
            }

            ParticleSystem[] systems = item.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem system in systems)
            {
                if (ClearParticles)
                    system.Clear();

                system.Stop();
            }

        }
	}
}
