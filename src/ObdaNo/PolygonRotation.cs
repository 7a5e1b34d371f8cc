using UnityEngine;

namespace ObdaNo
{
    /// <summary>
    /// Spins the transform continuously by rotateVector, read as degrees per second, about either
    /// its own axes or the world axes.
    /// </summary>
    public class PolygonRotation : MonoBehaviour
    {
        public enum spaceEnum { Local, World }
        public spaceEnum rotateSpace;
        [Header("Rotate axises by degrees per second")]
        public Vector3 rotateVector = Vector3.zero;

        void Start()
        {

        }

        void Update()
        {
            if (rotateSpace == spaceEnum.Local)
            {
                // Scaling by deltaTime keeps the speed independent of frame rate; (0, 90, 0) gives
                // a quarter turn each second.
                transform.Rotate(rotateVector * Time.deltaTime);
            }
            if (rotateSpace == spaceEnum.World)
            {
                transform.Rotate(rotateVector * Time.deltaTime, Space.World);
            }
        }
    }
}
