namespace ZenraBex
{
    /// <summary>
    /// Common part of the simulated reader boards: the parameter memory and the command codes.
    /// A command's code is cdb[2] on the detector board and remoteCdb[0] on the remote boards.
    /// </summary>
    public class ReaderBoardBase
    {
        public enum CommandCode : byte
        {
            Default, GetStatus, SetParam, GetParam, GoNormal, LedOnOff, GetError, SendUart,
            UART // receive from the UART (RecvUart)
        }

        protected ReaderBoardParams _params = new ReaderBoardParams();

        public ReaderBoardParams Params
        {
            get { return _params; }
        }
    }
}
