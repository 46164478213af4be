using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
    /// <summary>
    /// The queue value forced onto this object's material every frame.
    /// </summary>
    public int renderQueue = 0;
    Material mMat = null;
    Renderer ren = null;

    // Use this for initialization
    void Start()
    {
        // Falls back to a particle system's renderer when there is no plain renderer.
        ren = renderer;
        if( ren == null)
        {
            ParticleSystem s = GetComponent<ParticleSystem>();
            if( s != null)
            {
                ren = s.renderer;
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (ren != null)
        {
            // The copy of the shared material is made once; its queue is forced every frame.
            if (mMat == null)
                mMat = new Material(ren.sharedMaterial);
            mMat.renderQueue = renderQueue;
            ren.material = mMat;
        }
    }

    void OnDestroy()
    {
        if (mMat != null)
        {
          // The copy is destroyed with this object.
          Object.Destroy(mMat);
        }
    }
}
