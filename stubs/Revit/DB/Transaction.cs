// Stand-in for Revit's transactions (Autodesk.Revit.DB.Transaction, SubTransaction) and the
// failure handling a transaction runs on commit: a transaction keeps what the document held when
// it started, so RollBack restores it.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }

    public enum FailureProcessingResult { Continue, ProceedWithCommit, ProceedWithRollBack, WaitForUserInput }

    public enum FailureSeverity { None, Warning, Error, DocumentCorruption }

    public enum FailureResolutionType { Invalid, Default, DeleteElements, SkipElements }

    public partial interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public partial class FailureDefinitionId
    {
        public FailureDefinitionId(System.Guid guid) { Guid = guid; }
        public System.Guid Guid { get; }
    }

    public partial class FailureMessage
    {
        public FailureMessage(FailureDefinitionId id) { Id = id; }
        public FailureDefinitionId Id { get; }
        public FailureSeverity Severity { get; set; } = FailureSeverity.Warning;
        public string Description { get; set; } = "";
    }

    public partial class FailureMessageAccessor
    {
        internal FailureMessageAccessor(FailureMessage message) { Message = message; }
        internal FailureMessage Message { get; }
        public FailureDefinitionId GetFailureDefinitionId() => Message.Id;
        public FailureSeverity GetSeverity() => Message.Severity;
        public string GetDescriptionText() => Message.Description;
    }

    public partial class FailuresAccessor
    {
        private readonly Document _document;
        private readonly string _transactionName;

        internal FailuresAccessor(Document document, string transactionName) { _document = document; _transactionName = transactionName; }

        public IList<FailureMessageAccessor> GetFailureMessages() => _document.Failures.ConvertAll(m => new FailureMessageAccessor(m));
        public string GetTransactionName() => _transactionName;
        public void DeleteWarning(FailureMessageAccessor message) => _document.Failures.Remove(message.Message);
        public Document GetDocument() => _document;
    }

    public partial class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor { get; private set; }

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            Preprocessor = preprocessor;
            return this;
        }

        public bool ClearAfterRollback { get; private set; }
        public FailureHandlingOptions SetClearAfterRollback(bool clear) { ClearAfterRollback = clear; return this; }
    }

    public partial class Transaction : System.IDisposable
    {
        private readonly Document _document;
        private object _snapshot;
        private FailureHandlingOptions _options = new FailureHandlingOptions();
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public Transaction(Document document) { _document = document; }
        public Transaction(Document document, string name) : this(document) { Name = name; }

        public string Name { get; private set; }

        public TransactionStatus Start() => Start(Name);

        /// <summary>
        /// This stub doesn't check for a second start or for another open transaction: each call
        /// just takes a fresh snapshot. Revit throws in both cases.
        /// </summary>
        public TransactionStatus Start(string name)
        {
            Name = name;
            _snapshot = _document.TakeSnapshot();
            return _status = TransactionStatus.Started;
        }

        /// <summary>The warnings the changes posted go to the failures preprocessor first.</summary>
        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            if (_document.OpenSubTransactions > 0) throw new Exceptions.InvalidOperationException("A sub-transaction is still open.");
            // The preprocessor's result is ignored, and all failures still posted are dropped. So
            // the commit always ends Committed, even when the preprocessor returns
            // ProceedWithRollBack or errors remain, where Revit would roll back or report them.
            if (_options.Preprocessor != null && _document.Failures.Count > 0)
                _options.Preprocessor.PreprocessFailures(new FailuresAccessor(_document, Name));
            _document.Failures.Clear();
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The transaction has not been started.");
            _document.RestoreSnapshot(_snapshot);
            _document.OpenSubTransactions = 0;
            return _status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() => _status;
        public bool HasStarted() => _status == TransactionStatus.Started;
        public bool HasEnded() => _status == TransactionStatus.Committed || _status == TransactionStatus.RolledBack;
        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options;

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }
    }

    public partial class SubTransaction : System.IDisposable
    {
        private readonly Document _document;
        private object _snapshot;
        private TransactionStatus _status = TransactionStatus.Uninitialized;

        public SubTransaction(Document document) { _document = document; }

        /// <summary>
        /// This stub needs no enclosing transaction. Revit throws when a sub-transaction starts
        /// while no transaction is open.
        /// </summary>
        public TransactionStatus Start()
        {
            _snapshot = _document.TakeSnapshot();
            _document.OpenSubTransactions++;
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The sub-transaction has not been started.");
            _document.OpenSubTransactions--;
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started) throw new Exceptions.InvalidOperationException("The sub-transaction has not been started.");
            _document.RestoreSnapshot(_snapshot);
            _document.OpenSubTransactions--;
            return _status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() => _status;
        public bool HasStarted() => _status == TransactionStatus.Started;

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }
    }
}

namespace Autodesk.Revit.Exceptions
{
    public partial class InvalidOperationException : System.InvalidOperationException
    {
        public InvalidOperationException(string message) : base(message) { }
    }

    public partial class ArgumentException : System.ArgumentException
    {
        public ArgumentException(string message) : base(message) { }
    }
}
