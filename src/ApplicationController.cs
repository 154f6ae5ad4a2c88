/*
 * A scene-wide singleton that hands out the content provider set on it; the property stays null
 * until that field is filled.
 */
using UnityEngine;

namespace Assets.Content.Scripts.System
{
    public class ApplicationController : Singleton<ApplicationController>
    {
        [SerializeField]
        private ContentProvider _contentProvider;

        public ContentProvider ContentProvider
        {
            get
            {
                return _contentProvider;
            }
        }
    }
}
