/*
 * Turns a WWW download into an AudioClip on a coroutine started at construction, picking the audio
 * format from the file name's extension. A WWW error gives Failed, a decode that yields no clip
 * gives FailedBrokenResource, and anything else gives Success. Callers poll IsFinished and then
 * read GetResult.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.ResourceLoading.Requests
{
    public class GetAudioClipResourceRequest : IResourcesRequest<AudioClip>
    {
        private readonly WWW _wwwFile;
        private readonly string _name;
        private IEnumerator _coroutine;
        private AudioClip _result = null;
        private ResourcesRequestResult _resultState = ResourcesRequestResult.Unknown;
        private ResourcesRequestState _state = ResourcesRequestState.Loading;

        public GetAudioClipResourceRequest(string name, WWW wwwFile)
        {
            _wwwFile = wwwFile;
            _name = name;
            _coroutine = Work();
            Main.Instance.StartCoroutine(_coroutine);
        }

        public ResourcesRequestResult GetResultState()
        {
            return _resultState;
        }

        public float GetProgress()
        {
            return _wwwFile.progress;
        }

        /// <summary>
        /// Only stops the coroutine; _state and the WWW are left untouched.
        /// </summary>
        public void Cancel()
        {
            if (_coroutine != null)
            {
                Main.Instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        public bool IsFinished()
        {
            return _state.Finished();
        }

        /// <summary>
        /// Tests the clip rather than _resultState; both agree once Work has run.
        /// </summary>
        public bool Succeeded()
        {
            return _result != null;
        }

        public AudioClip GetResult()
        {
            return _result;
        }

        private IEnumerator Work()
        {
            yield return _wwwFile;
            if (!string.IsNullOrEmpty(_wwwFile.error))
            {
                Logger.Log("Error loading local asset: " + _name + " " + _wwwFile.error);
                _resultState = ResourcesRequestResult.Failed;
            }
            else
            {
                _result = GetAudioClipFromWww(_wwwFile, Path.GetExtension(_name));
                _resultState = _result == null ? ResourcesRequestResult.FailedBrokenResource : ResourcesRequestResult.Success;
            }
            _state = ResourcesRequestState.Finished;
        }

        private static AudioClip GetAudioClipFromWww(WWW www, string extension)
        {
            // Case is ignored, so "Theme.OGG" takes the Ogg branch. MP3 is loaded with streaming
            // on (second argument true), and any other extension, including none, is read as WAV.
            var lower = extension.ToLower();
            if (lower == ".ogg")
            {
                return www.GetAudioClip(false, false, AudioType.OGGVORBIS);   
            }
            if (lower == ".mp3")
            {
                return www.GetAudioClip(false, true, AudioType.MPEG);
            }
            return www.GetAudioClip(false, false, AudioType.WAV);
        }
    }
}
