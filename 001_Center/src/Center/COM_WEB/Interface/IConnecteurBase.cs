using System;
using System.Data;

namespace Center.COM_WEB.Interface
{
    /// <summary>Runs SQL on the ComWeb database: one connection per call.</summary>
    public interface IConnecteurBase
    {
        string ConnectionString { get; }

        void ExecuteReader(string query, Action<IDataReader> actionLectureData, Func<IDataReader, bool> predicateBreak);

        int ExecuteNonQuery(string query);

        object ExecuteScalar(string query);

        bool CanConnect(out string erreurs);
    }
}
