/*
 * Gives access to commander path settings by id, read through a keyed message reader that shares
 * the data reader given in SetDataReader and is emptied by Clear.
 */
using Sh.Settings;
using Sh.Utils.Log;
using Log = Sh.Utils.Log;

namespace Sh.Data
{
    public class DataHelperCommanderPath : IDataHelperElement
    {
        private readonly IMessagesDictionary<CommanderPathSettings> _commanderPathSettings;
        
        public DataHelperCommanderPath()
        {
            _commanderPathSettings =
                MessagesReaderFactory.CreateForRepeatedWithId(CommanderPathSettings.DefaultInstance,
                    874u);
        }
        
        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _commanderPathSettings.SetDataReader(reader);
        }

        public void Clear()
        {
            _commanderPathSettings.Clear();
        }
        
        /// <summary>
        /// An unknown id is logged and answered with the default instance rather than null, so
        /// callers can read fields without a null check.
        /// </summary>
        public CommanderPathSettings GetCommanderPathSettings(int id)
        {
            CommanderPathSettings commanderPathSettings;
            if (!_commanderPathSettings.TryGetValue(id, out commanderPathSettings))
            {
                Log.Logger.ErrorFormat("CommanderPathSettings {0} does not exists", id);
                return CommanderPathSettings.DefaultInstance;
            }

            return commanderPathSettings;
        }
    }
}
