/*
 * Plays an impact sound and emits particles when a body carrying this material collides.
 * OnCollisionEnter finds the other side's material and turns the speed along the contact normal
 * into a volume. It then looks up both material IDs in the shared sound-and-particle table.
 * m_Timer allows at most one sound per m_NextSoundDelay seconds. Static helpers let other code
 * resolve a collider's material, play a positioned one-off sound or emit a pooled particle at a
 * point.
 */
using UnityEngine;

public class SPMaterialDynamicPC : SPMaterialStaticPC
{
    public float m_NextSoundDelay = 0.5f; //seconds
    public float m_VelocityThresholdImpactMinV = 0.2f; //prag minimalne predkosci potrzebnej do uderzenia
    public float m_VelocityThresholdImpactMaxV = 2f; //prag maksymalne predkosci potrzebnej do uderzenia
    public float m_PitchChangeRangeStatic = 0.25f;
    public float m_PitchChangeRangeDynamic = 0.5f;
    private float m_Timer;
    private GameObject m_TempGameObject;
    private float m_HaveCollision;

    /// <summary>
    /// Checks the hit collider first, then its rigidbody, and returns Default when neither carries
    /// a material component.
    /// </summary>
    public static SoundParticleTablePC.SoundID GetMaterial(Collision inCollision)
    {
        SPMaterialStaticPC lSPMaterialStatic = inCollision.collider.GetComponent<SPMaterialStaticPC>();
        if (lSPMaterialStatic == null && inCollision.rigidbody)
            lSPMaterialStatic = inCollision.rigidbody.GetComponent<SPMaterialStaticPC>();
        return lSPMaterialStatic == null ? SoundParticleTablePC.SoundID.Default : lSPMaterialStatic.m_MaterialID;
    }

    /// <summary>
    /// Same lookup as the Collision overload, starting from a collider and its attached rigidbody.
    /// </summary>
    public static SoundParticleTablePC.SoundID GetMaterial(Collider inCollider)
    {
        SPMaterialStaticPC lSPMaterialStatic = inCollider.GetComponent<SPMaterialStaticPC>();
        if (lSPMaterialStatic == null && inCollider.attachedRigidbody)
            lSPMaterialStatic = inCollider.attachedRigidbody.GetComponent<SPMaterialStaticPC>();
        return lSPMaterialStatic == null ? SoundParticleTablePC.SoundID.Default : lSPMaterialStatic.m_MaterialID;
    }

    public static AudioSource PlaySoundImpact(SoundParticleTablePC.SoundID inID1, SoundParticleTablePC.SoundID inID2, Vector3 inPosition, float inVolume, float inPitch)
    {
        // Zero or negative volume, or a material pair without clips, plays nothing and returns
        // null.
        if (inVolume <= 0) return null;
        AudioClip lAudioClip = SoundParticleTablePC.GetAudioClipImpact(inID1, inID2);
        if (lAudioClip == null) return null;

        // A new object for each sound, destroyed 5% after the clip's length so playback can
        // finish.
        GameObject lTempObj = new GameObject("_TempSound");
        AudioSource lAudioSource = lTempObj.AddComponent<AudioSource>();
        lTempObj.transform.position = inPosition;
        lAudioSource.volume = inVolume;
        lAudioSource.pitch = inPitch;
        lAudioSource.clip = lAudioClip;
        lAudioSource.Play();
        Object.Destroy(lTempObj, lAudioClip.length * 1.05f);
        return lAudioSource;
    }

    public static void CreateParticle(Vector3 inPosition, Vector3 inNormal, SoundParticleTablePC.SoundID inID1, SoundParticleTablePC.SoundID inID2, float inVolume, float inSizeMul)
    {

        SoundParticleTablePC.CItem lParticleItem = SoundParticleTablePC.GetParticleItem(inID1, inID2);
        if (lParticleItem == null) return;
        const float lMinimalVolume = 0f;
        // Volume only gates emission here; the particle size comes from inSizeMul times the table
        // entry's multiplier.
        if (inVolume <= lMinimalVolume) return;
        inVolume = Mathf.Clamp(inVolume, 0, 1);
        if (inVolume > lMinimalVolume)
        {
            EmitSystem(lParticleItem.m_ParticleSystemsPool, inPosition, inNormal, inSizeMul * lParticleItem.m_SizeMul);
        }
    }

    private void Awake()
    {
        // Runs the base check, which caches the rigidbody; the component is switched on below even
        // without one.
        base.Awake();
        m_TempGameObject = null;
        m_HaveCollision = 0;
        enabled = true;
    }

    private void Update()
    {
        // Both timers count down to zero or slightly below: m_Timer blocks new sounds, and
        // m_HaveCollision holds off the fade of m_TempGameObject.
        if (m_Timer > 0)
            m_Timer -= Time.deltaTime;

        if (m_HaveCollision > 0)
            m_HaveCollision -= Time.deltaTime;

        if (m_TempGameObject != null && m_HaveCollision <= 0)
        {
            // Fades its audio at 5 volume units per second, e.g. from 1 to 0 in 0.2 s, then
            // destroys it.
            if (m_TempGameObject.audio.volume > 0)
            {
                m_TempGameObject.audio.volume -= Time.deltaTime * 5;
            }
            else
            {
                Destroy(m_TempGameObject);
                m_TempGameObject = null;
            }
        }
    }
    /// <summary>
    /// Maps speed along the contact normal onto 0..1 between the two thresholds. With thresholds
    /// 0.2 and 2, a head-on hit at 1.1 gives (1.1 - 0.2) / 1.8 = 0.5. Slower hits give negative
    /// values and faster ones exceed 1.
    /// </summary>
    private float GetVolume(Collision inCollision)
    {

        float lVelocityDelta = inCollision.relativeVelocity.magnitude;

        float lDot = 0;
        Vector3 lNormalRelativeVelocity = inCollision.relativeVelocity.normalized;
        foreach (ContactPoint lContactPoint in inCollision.contacts)
        {
            // Abs ignores which way the normal points; the most head-on contact sets the factor.
            float lCurrentDot = Mathf.Abs(Vector3.Dot(lContactPoint.normal, lNormalRelativeVelocity));
            lDot = Mathf.Max(lDot, lCurrentDot);
        }

        return (lVelocityDelta * lDot - m_VelocityThresholdImpactMinV) / (m_VelocityThresholdImpactMaxV - m_VelocityThresholdImpactMinV);
    }

    /// <summary>
    /// Emits only when the volume is above 0.2, and at most at the first two contact points.
    /// </summary>
    private static void CreateParticle(Collision inCollision,
                                       SoundParticleTablePC.SoundID inID1, SoundParticleTablePC.SoundID inID2,
                                       float inVolumeInpact, float inVelocityMulImpact)
    {

        SoundParticleTablePC.CItem lParticleItem = SoundParticleTablePC.GetParticleItem(inID1, inID2);
        if (lParticleItem == null) return;
        const float lMinimalVolume = 0.2f;
        if (inVolumeInpact <= lMinimalVolume) return;
        inVolumeInpact = Mathf.Min(inVolumeInpact, 1);
        int cnt = 0;
        foreach (ContactPoint lPoint in inCollision.contacts)
        {
            if (inVolumeInpact > lMinimalVolume)
            {
                EmitSystem(lParticleItem.m_ParticleSystemsPool, lPoint.point, lPoint.normal, inVelocityMulImpact * lParticleItem.m_SizeMul);
            }
            cnt++;
            if (cnt > 1) break;
        }
    }

    private static void EmitSystem(System.Collections.Generic.List<GameObjectPool> inPools, Vector3 inPosition, Vector3 inNormal, float inSizeMul)
    {
        if (inPools == null || inPools.Count == 0) return;
        // One pool is picked at random, and the instance is turned so its up axis follows the
        // surface normal.
        GameObjectPool lPool = inPools[Random.Range(0, inPools.Count)];
        Quaternion lRotation = Quaternion.FromToRotation(Vector3.up, inNormal);
        GameObjectPool.GameObjectHolder lHolder = lPool.Acquire(inPosition, lRotation, true);
        lHolder.GameObject.transform.localScale = inSizeMul * Vector3.one;
    }

    private void CreateImpactSound(float inVolume, SoundParticleTablePC.SoundID inOtherMaterialID)
    {
        // Impacts during the cooldown are dropped, not queued.
        if (m_Timer > 0) return;
        if (inVolume > 0)
        {
            // Pitch varies randomly by up to m_PitchChangeRangeStatic either way, e.g. 0.75 to
            // 1.25 with the default.
            PlaySoundImpact(m_MaterialID, inOtherMaterialID, gameObject.transform.position, inVolume, Random.Range(1 - m_PitchChangeRangeStatic, 1 + m_PitchChangeRangeStatic));
            m_Timer = m_NextSoundDelay;
        }
    }

    private void OnCollisionEnter(Collision inCollision)
    {
        // Collisions are ignored when Awake found no rigidbody.
        if (m_RigidBody == null) return;
        
        SoundParticleTablePC.SoundID lMaterialID = GetMaterial(inCollision);
        float lVolume = GetVolume(inCollision);
        CreateImpactSound(lVolume, lMaterialID);
        // Gets the raw volume; CreateParticle applies its own 0.2 floor and a cap of 1.
        CreateParticle(inCollision, m_MaterialID, lMaterialID, lVolume, 1);
    }
}
