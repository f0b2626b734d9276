// Stand-in for the Garretor dispenser library's managers: the project's data services, working on
// rows kept in memory and, for the alarm definitions, in Alarms.xml in the program's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Garretor.Dispenser.Core.Common;
using Garretor.Dispenser.Entities.Alarms;
using Garretor.Dispenser.Entities.EQPStatuses;

namespace Garretor.Dispenser
{
    public class GlobalManager
    {
        private static readonly Dictionary<string, Func<object>> Factories = new Dictionary<string, Func<object>>
        {
            ["AlarmManager"] = () => new Managers.Alarms.AlarmManager(),
            ["OperationLogManager"] = () => new Managers.OperationLogs.OperationLogManager(),
            ["ProcessDataManager"] = () => new Managers.ProcessDatas.ProcessDataManager(),
            ["ProductManager"] = () => new Garretor.Product.Managers.ProductManager(),
            ["LinkWaitManager"] = () => new Managers.LinkWaits.LinkWaitManager(),
            ["EQPCurrentStatusManager"] = () => new Managers.EQPStatuses.EQPCurrentStatusManager(),
            ["ProcessUPHManager"] = () => new Managers.ProcessUPHs.ProcessUPHManager(),
        };

        private readonly Dictionary<string, object> managers = new Dictionary<string, object>();

        public static GlobalManager Instance { get; } = new GlobalManager();

        /// <summary>The manager of that name, created once; null for an unknown name.</summary>
        public T GetManager<T>(string name) where T : class
        {
            lock (managers)
            {
                if (!managers.TryGetValue(name, out object manager) && Factories.TryGetValue(name, out Func<object> create))
                    managers[name] = manager = create();
                return manager as T;
            }
        }
    }
}

namespace Garretor.Dispenser.Managers
{
    /// <summary>Rows kept in memory; Rows is a copy for showing.</summary>
    public abstract class RowManager<T>
    {
        protected readonly List<T> rows = new List<T>();

        public List<T> Rows
        {
            get { lock (rows) return rows.ToList(); }
        }

        protected void Add(T row)
        {
            lock (rows) rows.Add(row);
        }
    }
}

namespace Garretor.Dispenser.Core.Common
{
    public class AlarmAddress
    {
        public int PorgramNum { get; set; }
        public int SubIndex { get; set; }
        public int Type { get; set; }

        public bool Matches(AlarmAddress other) => PorgramNum == other.PorgramNum && SubIndex == other.SubIndex && Type == other.Type;
    }
}

namespace Garretor.Dispenser.Entities.Alarms
{
    public class AlarmEntity : AlarmAddress
    {
        public int UnitId { get; set; }
        public int ALCD { get; set; }
        public string ResetAddress { get; set; }
    }

    /// <summary>One occurrence of an alarm: active until it has an end.</summary>
    public class AlarmHistoryEntity : AlarmEntity
    {
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }
}

namespace Garretor.Dispenser.Managers.Alarms
{
    public interface IAlarmManager
    {
        event EventHandler AlarmsUpdated;

        /// <summary>The alarm definitions from Alarms.xml.</summary>
        Task<List<AlarmEntity>> GetAllAlarms();

        void SaveAlarms(List<AlarmEntity> alarms);

        /// <summary>Starts an active alarm and its history row for each address; an address with no definition throws.</summary>
        void InsertAlarms(AlarmAddress[] alarms);

        /// <summary>Ends the active alarms at these addresses.</summary>
        void ResetAlarms(AlarmAddress[] alarms);

        List<AlarmHistoryEntity> Rows { get; }

        List<AlarmHistoryEntity> ActiveAlarms { get; }
    }

    public class AlarmManager : RowManager<AlarmHistoryEntity>, IAlarmManager
    {
        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Alarms.xml");
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(List<AlarmEntity>));

        public event EventHandler AlarmsUpdated;

        public List<AlarmHistoryEntity> ActiveAlarms => Rows.Where(a => a.EndTime == null).ToList();

        public Task<List<AlarmEntity>> GetAllAlarms() => Task.Run(() => Load());

        public void SaveAlarms(List<AlarmEntity> alarms)
        {
            lock (Serializer)
                using (var file = File.Create(FilePath))
                    Serializer.Serialize(file, alarms);
            AlarmsUpdated?.Invoke(this, EventArgs.Empty);
        }

        public void InsertAlarms(AlarmAddress[] alarms)
        {
            List<AlarmEntity> definitions = Load();
            foreach (AlarmAddress address in alarms)
            {
                AlarmEntity definition = definitions.FirstOrDefault(d => d.Matches(address))
                    ?? throw new KeyNotFoundException($"未定义的报警: PorgramNum {address.PorgramNum}, SubIndex {address.SubIndex}, Type {address.Type}");
                Add(new AlarmHistoryEntity
                {
                    PorgramNum = definition.PorgramNum, SubIndex = definition.SubIndex, Type = definition.Type, UnitId = definition.UnitId,
                    ALCD = definition.ALCD, ResetAddress = definition.ResetAddress, StartTime = DateTime.Now,
                });
            }
        }

        public void ResetAlarms(AlarmAddress[] alarms)
        {
            foreach (AlarmHistoryEntity active in ActiveAlarms.Where(a => alarms.Any(a.Matches)))
                active.EndTime = DateTime.Now;
        }

        private static List<AlarmEntity> Load()
        {
            lock (Serializer)
            {
                if (!File.Exists(FilePath))
                    return new List<AlarmEntity>();
                using (var file = File.OpenRead(FilePath))
                    return (List<AlarmEntity>)Serializer.Deserialize(file);
            }
        }
    }
}

namespace Garretor.Dispenser.Managers.OperationLogs
{
    public class OperationLogEntity
    {
        public DateTime Time { get; set; }
        public string Text { get; set; }
        public string User { get; set; }
    }

    public interface IOperationLogManager
    {
        /// <summary>A row with the time, the text and the user (null: the current user).</summary>
        void InsertOperationLog(string text, string user);

        List<OperationLogEntity> Rows { get; }
    }

    public class OperationLogManager : RowManager<OperationLogEntity>, IOperationLogManager
    {
        public void InsertOperationLog(string text, string user)
            => Add(new OperationLogEntity { Time = DateTime.Now, Text = text, User = user ?? Garretor.User.GlobalUserManager.Instance.CurrentUserInfo?.Dicname });
    }
}

namespace Garretor.Dispenser.Managers.LinkWaits
{
    public class LinkWaitEntity
    {
        public string Kind { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime? EndTime { get; set; }
    }

    public interface ILinkWaitManager
    {
        void UpStreamWaitStart();
        void UpStreamWaitEnd();
        void DownStreamWaitStart();
        void DownStreamWaitEnd();

        List<LinkWaitEntity> Rows { get; }
    }

    public class LinkWaitManager : RowManager<LinkWaitEntity>, ILinkWaitManager
    {
        private const string UpStream = "上游等待", DownStream = "下游等待";

        public void UpStreamWaitStart() => Start(UpStream);
        public void UpStreamWaitEnd() => End(UpStream);
        public void DownStreamWaitStart() => Start(DownStream);
        public void DownStreamWaitEnd() => End(DownStream);

        private void Start(string kind) => Add(new LinkWaitEntity { Kind = kind, StartTime = DateTime.Now });

        private void End(string kind)
        {
            LinkWaitEntity open = Rows.LastOrDefault(w => w.Kind == kind && w.EndTime == null);
            if (open != null)
                open.EndTime = DateTime.Now;
        }
    }
}

namespace Garretor.Dispenser.Entities.EQPStatuses
{
    public class EQPCurrentStatusEntity
    {
        public int Status { get; set; }
        public DateTime Time { get; set; }
    }
}

namespace Garretor.Dispenser.Managers.EQPStatuses
{
    public interface IEQPCurrentStatusManager
    {
        /// <summary>Keeps the status with the time it was inserted.</summary>
        void InsertEQPCurrentStatus(EQPCurrentStatusEntity status);

        List<EQPCurrentStatusEntity> Rows { get; }
    }

    public class EQPCurrentStatusManager : RowManager<EQPCurrentStatusEntity>, IEQPCurrentStatusManager
    {
        public void InsertEQPCurrentStatus(EQPCurrentStatusEntity status)
        {
            status.Time = DateTime.Now;
            Add(status);
        }
    }
}

namespace Garretor.Dispenser.Managers.ProcessDatas
{
    public class ProcessDataEntity
    {
        public DateTime Time { get; set; }
        public string Data { get; set; }
    }

    public interface IProcessDataManager
    {
        void InsertProcessData(ProcessDataEntity data);

        List<ProcessDataEntity> Rows { get; }
    }

    public class ProcessDataManager : RowManager<ProcessDataEntity>, IProcessDataManager
    {
        public void InsertProcessData(ProcessDataEntity data) => Add(data);
    }
}

namespace Garretor.Dispenser.Managers.ProcessUPHs
{
    public interface IProcessUPHManager
    {
        /// <summary>Good and bad pieces of the shift.</summary>
        event EventHandler<Tuple<int, int>> OnBatchUPHRefresh;

        /// <summary>Good and bad pieces in all.</summary>
        event EventHandler<Tuple<int, int>> OnProcessUPHRefresh;

        Tuple<int, int> BatchUPH { get; }
        Tuple<int, int> ProcessUPH { get; }

        void BatchUPHsClear();
        void ProcessUPHsClear();

        /// <summary>The machine side: one finished piece, good or bad.</summary>
        void InsertProcessUPH(bool good);
    }

    public class ProcessUPHManager : IProcessUPHManager
    {
        public event EventHandler<Tuple<int, int>> OnBatchUPHRefresh, OnProcessUPHRefresh;

        public Tuple<int, int> BatchUPH { get; private set; } = Tuple.Create(0, 0);
        public Tuple<int, int> ProcessUPH { get; private set; } = Tuple.Create(0, 0);

        public void BatchUPHsClear() => OnBatchUPHRefresh?.Invoke(this, BatchUPH = Tuple.Create(0, 0));

        public void ProcessUPHsClear() => OnProcessUPHRefresh?.Invoke(this, ProcessUPH = Tuple.Create(0, 0));

        public void InsertProcessUPH(bool good)
        {
            OnBatchUPHRefresh?.Invoke(this, BatchUPH = Count(BatchUPH, good));
            OnProcessUPHRefresh?.Invoke(this, ProcessUPH = Count(ProcessUPH, good));
        }

        private static Tuple<int, int> Count(Tuple<int, int> counts, bool good)
            => good ? Tuple.Create(counts.Item1 + 1, counts.Item2) : Tuple.Create(counts.Item1, counts.Item2 + 1);
    }
}
