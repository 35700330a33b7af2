/*
 * Holds the loss recovery settings message, read from the reader passed to SetDataReader, and
 * exposes its placement id.
 */
using Sh.Settings;

namespace Sh
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным восстановления боя.
	/// </summary>
	public class DataHelperLossRecovery : IDataHelperElement
	{
		private readonly IMessageWrapper<LossRecoverySettings> _data;

		public DataHelperLossRecovery()
		{
			_data = MessagesReaderFactory.CreateForMessage(LossRecoverySettings.DefaultInstance, 842u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_data.SetDataReader(reader);
		}

		public void Clear()
		{
			_data.Clear();
		}

		public string GetIronSourcePlacementId()
		{
			var message = _data.GetMessage();
			// A null message yields an empty string rather than null.
			return message != null ? message.IronSourcePlacement : string.Empty;
		}
	}
}
