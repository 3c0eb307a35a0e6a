/*
 * Progress messages a collect job raises through SendMsg: a kind (start-or-end summary, or
 * per-item detail) and a text, both fixed when the message is constructed.
 */
using System;

namespace com.dz.ct.business
{
    public delegate void SendMsgEventHandler(object sender, SendMsgEventArgs e);

    //消息类型: 任务开始和结束的汇总, 每一项的明细
    public enum MsgType
    {
        TOTALINFO,
        DETAILINFO
    }

    public class SendMsgEventArgs : EventArgs
    {
        public SendMsgEventArgs(MsgType msgType, string msg)
        {
            MsgType = msgType;
            Msg = msg;
        }

        public MsgType MsgType { get; private set; }
        public string Msg { get; private set; }
    }
}
