/*
 * Wraps a value that is already available as a resource request that is finished from the start.
 * Progress is always 1, cancelling does nothing, and success depends only on whether the value is
 * non-null.
 */
using System;
using System.Collections;
using Object = UnityEngine.Object;

namespace Sh.ResourceLoading
{
	public class ReadyRequest<T> : IResourcesRequest<T>, IEnumerator
	{
		private readonly T _content;

		public ReadyRequest(T content)
		{
			_content = content;
		}

		public ResourcesRequestResult GetResultState()
		{
			return Succeeded() ? ResourcesRequestResult.Success : ResourcesRequestResult.ErrorResourceNotFound;
		}

		public float GetProgress()
		{
			return 1f;
		}

		public void Cancel()
		{
			
		}

		public bool IsFinished()
		{
			return true;
		}

		public bool Succeeded()
		{
			return _content != null;
		}

		public T GetResult()
		{
			return _content;
		}
		
		/// <summary>
		/// Returns false so enumeration ends at once, because there are no steps to run.
		/// </summary>
		public bool MoveNext()
		{
			return false;
		}

		public void Reset()
		{
			
		}

		public object Current { get; private set; }
	}
}
