using System;
using System.Collections.Generic;

namespace shared
{
	public class AccountExtInfo
    {
        /// <summary>
        /// Ключ значения
        /// </summary>
        public string Storage { get; set; }
        /// <summary>
        /// Наименование параметра
        /// </summary>
        public string Title { get; set; }
        public bool ClientVisible { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// Content is left out of JSON, so after a round trip through System.Text.Json it is null
        /// on the receiving side.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        public virtual object Content { get; set; }
        /// <summary>
        /// Shallow copy. Storage and Title are strings, so the copies are independent, but Content
        /// is copied by reference and both copies see changes to the same object. The cast cannot
        /// fail because MemberwiseClone returns the runtime type of this instance.
        /// </summary>
        public AccountExtInfo Clone()
        {
            return this.MemberwiseClone() as AccountExtInfo;
        }
    }

    public enum AccountAuthTypes
    {
        None,
        ReversePay,
        CardPhoto
    }

    /// <summary>
    /// Values are spaced by 100 (550 between 500 and 600) so new steps can be inserted without
    /// renumbering. None is 0, the default for an unset state.
    /// </summary>
    public enum AccountAuthStates
    {
        None,
        Created = 100,
        SelectType = 200,
        Starting = 300,
        Started = 400,
        WaitPhoto = 500,
        SendingPhoto = 550,
        CheckingPhoto = 600,
        PhotoNotApproved = 700,
        Success = 1000,
        Error = 1100,
        
    }


	/// <summary>
	/// State is a plain int with no enum behind it. Zero is the default when it is not set.
	/// </summary>
	public class ApiState
    {
        /// <summary>
        /// Состояние результата
        /// </summary>
		public int State { get; set; }
        /// <summary>
        /// Причина ошибки
        /// </summary>
		public string Description { get; set; }
        /// <summary>
        /// Сообщение ошибки
        /// </summary>
		public string Message { get; set; }
    }

    /// <summary>
    /// Информация о текущем уровне обменника для клиента
    /// </summary>
    public class ClientLevelInfo
    {
        /// <summary>
        /// Текущий уровень, начиная с 1
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// Объём транзакций, вычисляемый по обмену валюты из настроек обменника
        /// </summary>
        public decimal Volume { get; set; }
        /// <summary>
        /// Валюта объёма
        /// </summary>
        public VCurrency Currency { get; set; }
    }


    public class CurrencyGroup
    {
        public CurrencyTypes ID { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Shared static list used by every caller. It is a public mutable field, so adding,
        /// removing or replacing an entry affects all users for the whole process lifetime. The
        /// None entry stands for all types. CurrencyTypes.Fiat has no entry, so a lookup by Fiat
        /// finds nothing here.
        /// </summary>
        public static List<CurrencyGroup> Groups = new List<CurrencyGroup>()
        {
            new CurrencyGroup() {ID = CurrencyTypes.None, Name = "все", Title = "Все" },
            new CurrencyGroup() {ID = CurrencyTypes.Bank, Name = "банки", Title = "Интернет-банкинг" },
            new CurrencyGroup() {ID = CurrencyTypes.Coin, Name = "крипто", Title = "Криптовалюты" },
            new CurrencyGroup() {ID = CurrencyTypes.Web, Name = "веб", Title = "Электронные деньги" },
        };
    }

    public class ExchangeCancel
    {
        public int ID { get; set; }
        public ExchangeCancelReasons Reason { get; set; }
        public string Description { get; set; }
        public ExchangeCancelSteps Step { get; set; }
    }

    public static class XExchangeStates
    {
        //Состояния заявки, вычисляемые для клиента из состояний сделки.
        //Из-за различия состояний сделки для различных ситуаций, вычисление состояний проводится в слоте.
        public static ClientStateProgress ToClient(this ExchangeStates state)
        {
            switch (state)
            {
                case ExchangeStates.Created:
                    return new ClientStateProgress(ExchangeClientStates.Created, 101);
                case ExchangeStates.OutBalanceBlocked:
                    return new ClientStateProgress(ExchangeClientStates.Confirmed, 101);
                case ExchangeStates.CreatingInlets:
                    return new ClientStateProgress(ExchangeClientStates.ProvisionInlets, 0);
                case ExchangeStates.InpayError:
                    return new ClientStateProgress(ExchangeClientStates.FinishedFail, 101);
                case ExchangeStates.FinishedSuccess:
                    return new ClientStateProgress(ExchangeClientStates.FinishedSuccess, 101);
                case ExchangeStates.ConfirmCancel:
                case ExchangeStates.InpayCancel:
                    return new ClientStateProgress(ExchangeClientStates.HandCanceled, 101);
                case ExchangeStates.FinishedFail:
                case ExchangeStates.CreateInletsErrorTimeout:
                    return new ClientStateProgress(ExchangeClientStates.FinishedFail, 101);
                case ExchangeStates.InpaysWait:
                case ExchangeStates.InpaysLongWait:
                    return new ClientStateProgress(ExchangeClientStates.InpaysWait, 0);
                case ExchangeStates.InpayTimeout:
                case ExchangeStates.ConfirmTimeout:
                    return new ClientStateProgress(ExchangeClientStates.TimeoutCanceled, 101);
                case ExchangeStates.InpaysStarting:
                    return new ClientStateProgress(ExchangeClientStates.InpaysStarting, 0);
                case ExchangeStates.InpaysStarted:
                    return new ClientStateProgress(ExchangeClientStates.InpaysStarted, 0);
                case ExchangeStates.InpaysReturnAll:
                case ExchangeStates.InpaysReturnWithComission:
                case ExchangeStates.InpaysReturnOver:
                    // Return states and recalculation states reach the client as the same
                    // InpaysRecalc value.
                    return new ClientStateProgress(ExchangeClientStates.InpaysRecalc, 0);
                case ExchangeStates.InpaysOver:
                    return new ClientStateProgress(ExchangeClientStates.InpaysOver, 0);
                case ExchangeStates.InpaysRecalcSum:
                case ExchangeStates.InpaysRecalcEnd:
                    return new ClientStateProgress(ExchangeClientStates.InpaysRecalc, 0);
                case ExchangeStates.InpaysFinished:
                    return new ClientStateProgress(ExchangeClientStates.OutpaysStarting, 0);
                case ExchangeStates.OutStartingErrorTimeout:
                case ExchangeStates.OutpayErrorTimeout:
                case ExchangeStates.OutpayError:
                    // The outpay error and timeout states reach the client as OutpaysStarting, the
                    // same value as a normal payout start.
                    return new ClientStateProgress(ExchangeClientStates.OutpaysStarting, 0);
                case ExchangeStates.InpayAuthSelectType:
                    return new ClientStateProgress(ExchangeClientStates.InpayAuthSelectType, 0);
                case ExchangeStates.InpayAuthStarting:
                case ExchangeStates.InpayAuthStarted:
                case ExchangeStates.InpayAuthCheckPhoto:
                case ExchangeStates.InpayAuthSuccess:
                case ExchangeStates.InpayAuthTimeout:
                    // All these authorization states, including InpayAuthSuccess and
                    // InpayAuthTimeout, collapse into one InpayAuth value. InpayAuthFail has no
                    // case and reaches the client as InWork.
                    return new ClientStateProgress(ExchangeClientStates.InpayAuth, 0);
                case ExchangeStates.OutpaysManualApprove:
                case ExchangeStates.OutpaysStarting:
                case ExchangeStates.OutpaysStarted:
                    return new ClientStateProgress(ExchangeClientStates.OutpaysStarting, 0);
                default:
                    return new ClientStateProgress(ExchangeClientStates.InWork, 0);
            }
        }

        //Текстовые состояния заявки для клиента, вычисляемое на основе состояния обмена.
        public static string ToText(this ExchangeStates state)
        {
            // Maps a deal state to a Russian status text. States without a case, such as
            // CheckBeforeStart, get the generic default text. Some cases return the enum member
            // name instead of a Russian text, so that string reaches whoever shows this result.
            switch (state)
            {
                case ExchangeStates.Created:
                    return "Создан";
                case ExchangeStates.OutBalanceBlocked:
                    return "Исходящая сумма заблокирована";
                case ExchangeStates.CreatingInlets:
                    return "Выделение счетов для приёма";
                case ExchangeStates.InpaysWait:
                    return "Ожидание платежей";
                case ExchangeStates.InpaysLongWait:
                    return "Долгое ожидание платежей";
                case ExchangeStates.InpaysStarting:
                    return "Зарегистрирован платеж";
                case ExchangeStates.InpaysStarted:
                    return "Подтвержден платеж";
                case ExchangeStates.InpaysOver:
                    return "Переплата по заявке";
                case ExchangeStates.InpaysReturnAll:
                    return "Возврат отправителю";
                case ExchangeStates.InpaysReturnWithComission:
                    return "Возврат с комиссией";
                case ExchangeStates.InpaysReturnOver:
                    return "Возврат переплаты отправителю";
                case ExchangeStates.InpaysRecalcSum:
                    return "Расчет выплаты по фактической оплате";
                case ExchangeStates.InpaysRecalcEnd:
                    return "InpaysRecalcEnd";
                case ExchangeStates.InpaysRecalcCourse:
                    return "Пересчет по нашему";
                case ExchangeStates.InpaysRecalcCourseSpot:
                    return "Пересчет по бирже";
                case ExchangeStates.InpaysRecalcCourseEnd:
                    return "Пересчет завершен";
                case ExchangeStates.InpaysManualCheck:
                    return "Платежи ожидают ручной проверки";
                case ExchangeStates.InpaysFinished:
                    return "Оплата заявки произведена";
                
                case ExchangeStates.InpayAuthSelectType:
                    return "Выбор вида авторизации счетов";
                case ExchangeStates.InpayAuthCheckPhoto:
                    return "Проверка фото карты";
                case ExchangeStates.InpayAuthStarting:
                    return "Авторизация счетов старт";
                case ExchangeStates.InpayAuthStarted:
                    return "Авторизация счетов стартован";
                case ExchangeStates.InpayAuthSuccess:
                    // InpayAuthSuccess and InpayAuthTimeout return the same text, so the two
                    // cannot be told apart from this result alone.
                    return "Авторизация счетов";
                case ExchangeStates.InpayAuthTimeout:
                    return "Авторизация счетов";
                case ExchangeStates.InpayAuthFail:
                    return "Ошибка авторизации";


                case ExchangeStates.OutpaysManualApprove:
                    return "Заявка ожидает ручного утверждения";
                case ExchangeStates.OutpaysStarting:
                    return "Выплата-Старт";
                case ExchangeStates.OutpaysStarted:
                    return "Выплата-В процессе";
                case ExchangeStates.ManualManaging:
                    return "Ручная обработка";
                case ExchangeStates.CriticalError:
                    return "CriticalError";
                case ExchangeStates.CreateInletsErrorTimeout:
                    return "CreateInletsErrorTimeout";
                case ExchangeStates.OutStartingErrorTimeout:
                    return "OutStartingErrorTimeout";
                case ExchangeStates.OutpayErrorTimeout:
                    return "OutpayErrorTimeout";
                case ExchangeStates.OutpayError:
                    return "OutpayError";
                case ExchangeStates.InpayError:
                    return "Ошибка оплаты заявки";
                case ExchangeStates.FinishedSuccess:
                    return "Обмен выполнен";
                case ExchangeStates.FinishedFail:
                    return "Завершена с ошибкой";
                case ExchangeStates.ConfirmCancel:
                // Both cancel states share one text.
                case ExchangeStates.InpayCancel:
                    return "Заявка отменена";
                case ExchangeStates.ConfirmTimeout:
                    return "Истёк срок ожидания подтверждения заявки клиентом";
                case ExchangeStates.InpayTimeout:
                    return "Истёк срок ожидания платежа";
                default:
                    return "Обработка";
            }
        }

        //финальные состояния обмена
        public static readonly ExchangeStates[] FinishedStates =
        {
            ExchangeStates.InpayCancel, ExchangeStates.FinishedFail, ExchangeStates.FinishedSuccess, ExchangeStates.InpayTimeout,
            ExchangeStates.ConfirmCancel, ExchangeStates.ConfirmTimeout
        };
    }

    //Состояния заявки, вычисляемые для клиента из состояний сделки.
    public class ClientStateProgress
    {
        /// <summary>
        /// These are public fields, not properties. By default System.Text.Json skips fields unless
        /// field inclusion is enabled, so this object serializes empty under default options.
        /// </summary>
        public ExchangeClientStates State;
        public int Progress;

        /// <summary>
        /// Takes the state and progress as given. No range check is done, so the 101 used by
        /// ToClient is stored as it is.
        /// </summary>
        public ClientStateProgress(ExchangeClientStates state, int progress)
        {
            this.State = state;
            this.Progress = progress;
        }
    }

    /// <summary>
    /// These numbers partly echo ExchangeStates. InpaysWait is 100010 and OutpaysStarting is 200001
    /// in both enums, and InpayAuth equals InpayAuthSuccess at 190101, while InpaysRecalc (100101)
    /// equals InpaysReturnAll. Casting one enum to the other gives wrong results for other members,
    /// so convert only through ToClient.
    /// </summary>
    public enum ExchangeClientStates
    {
        /// <summary>
        /// ToClient never returns Calculated. The value is negative, so it sorts before every other
        /// client state.
        /// </summary>
        Calculated = -1,
        Created = 0,
        InWork = 1,
        Confirmed = 10,
        ProvisionInlets = 100001,
        InpaysWait = 100010,
        InpaysStarting = 100020,
        InpaysStarted = 100030,
        InpaysOver = 100040,
        InpaysRecalc = 100101,

        InpayAuthSelectType = 190100,
        InpayAuth = 190101,

        OutpaysStarting = 200001,
        FinishedFail = 990000,
        HandCanceled = 991000,
        TimeoutCanceled = 992000,
        FinishedSuccess = 1000000,
    }

    /// <summary>
    /// What the client must do to pay one inlet task. How Content is read depends on Type.
    /// </summary>
    public class InPayActionView
    {
        public PayActionTypes Type { get; set; }
        //Контент может быть или строкой для формирования URL запроса, или описанием платежа, и будет обработан соответствующим образом
        public object Content { get; set; }
        public string CssClass { get; set; }
        public string Url { get; set; }
        //true if Auth in progress
        public bool Active { get; set; } = true;
    }


    /// <summary>
    /// Count is the total across all pages, not List.Count. For example, Count 45 with PageSize 20
    /// gives 3 pages, and the last page holds 5 items. List can be null when it is not assigned.
    /// </summary>
    public class PagedList<T>
    {
        /// <summary>
        /// Кол-во всего
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// Текущая страница
        /// </summary>
        public int Page { get; set; }
        /// <summary>
        /// Размер страницы
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// Holds only the items of the current page.
        /// </summary>
        public List<T> List { get; set; }


    }

    /// <summary>
    /// Роль пользователя
    /// </summary>
    public class Role
    {
        /// <summary>
        /// All members are virtual so a derived type can override them.
        /// </summary>
        public virtual string Id { get; set; }
        public virtual string Name { get; set; }
        public virtual string NormalizedName { get; set; }
        public virtual string ConcurrencyStamp { get; set; }
    }

    /// <summary>
    /// All counters are virtual so a derived type can override them. Each is a plain int and
    /// defaults to 0 when not set.
    /// </summary>
    public class StatCountsBase
    {
        /// <summary>
        /// Кол-во клиентов за месяц
        /// </summary>
        public virtual int ClientsMonth { get; set; }
        /// <summary>
        /// Кол-во клиентов за неделю
        /// </summary>
        public virtual int ClientsWeek { get; set; }
        /// <summary>
        /// Кол-во клиентов за сутки
        /// </summary>
        public virtual int ClientsDay { get; set; }

        /// <summary>
        /// Кол-во обменов за месяц
        /// </summary>
        public virtual int ExchangesMonth { get; set; }
        /// <summary>
        /// Кол-во обменов за неделю
        /// </summary>
        public virtual int ExchangesWeek { get; set; }
        /// <summary>
        /// Кол-во обменов в текущем состоянии
        /// </summary>
        public virtual int ExchangesDay { get; set; }

        ///текущее состояние обменов 
        public virtual int State { get; set; }
    }

    public class TransferView
    {
        public string Number { get; set; }

        public DateTime Stamp { get; set; }

    }

    /// <summary>
    /// Implements IUser and adds Roles. Roles is not part of the interface, so code that sees only
    /// IUser cannot reach it. The list is null unless assigned.
    /// </summary>
    public class User : shared.IUser
    {
        public string Id { get; set; }
        public DateTimeOffset? LockoutEnd { get; set; }
        public bool TwoFactorEnabled { get; set; }
        public bool PhoneNumberConfirmed { get; set; }
        public string PhoneNumber { get; set; }
        public string ConcurrencyStamp { get; set; }
        public string SecurityStamp { get; set; }
        public string PasswordHash { get; set; }
        public bool EmailConfirmed { get; set; }
        public string NormalizedEmail { get; set; }
        public string Email { get; set; }
        public string NormalizedUserName { get; set; }
        public string UserName { get; set; }
        public bool LockoutEnabled { get; set; }
        public int AccessFailedCount { get; set; }
        /// <summary>
        /// No initializer, so the list is null on a new object rather than empty.
        /// </summary>
        public List<string> Roles { get; set; }
    }


    /// <summary>
    /// Exchange and Account are plain int ids. Task is null when no task is linked.
    /// </summary>
    public class AccountAuthView
    {
        public int Exchange { get; set; }
        public int Account { get; set; }

        public string Record { get; set; }
        public string SubRecord { get; set; }
        public int? Task { get; set; }

        public AccountAuthTypes Type { get; set; }

        public bool Authorized { get; set; }
        public AccountAuthStates State { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Each line records the balance after the change (Value) and the change itself (Delta). For
    /// example, a balance of 150 after a Delta of -50 means 200 before.
    /// </summary>
    public class BalanceHistoryLine
    {
        public System.DateTime Stamp { get; set; }
        public decimal Value { get; set; }
        public decimal Delta { get; set; }
        public string Description { get; set; }
        public int ClientID { get; set; }
        public VCurrency Currency { get; set; }
        /// <summary>
        /// Null when the balance change is not tied to an exchange.
        /// </summary>
        public int? ExchangeID { get; set; }
    }

    /// <summary>
    /// Currency view that flattens its payment system names and limits into one object. The limits
    /// come in pairs with and without the Out suffix, for the incoming and outgoing sides.
    /// </summary>
    public class VCurrency : VCurrencyBase
    {
        public int ID { get; set; }
        /// <summary>
        /// ID внешней платежной системы
        /// </summary>
        public int PaySystemID { get; set; }
        public string PaySysSmallName { get; set; }
        public string PaySysLongName { get; set; }
        /// <summary>
        /// Наименование внешней платежной системы
        /// </summary>
        public string PaySysName { get; set; }
        public string PaySysCssClass { get; set; }
        /// <summary>
        /// Тип валюты
        /// </summary>
        public CurrencyTypes Type { get; set; }
        /// <summary>
        /// Наименование валюты
        /// </summary>
        public string Name { get; set; }

        public decimal MinSumTransfer { get; set; }

        public decimal Factor { get; set; }

        public string CourseDesc { get; set; }

        public decimal Reserve { get; set; }

        public bool NeedSpecifyPayer { get; set; }

        public bool NeedAuthPayer { get; set; }

        public decimal MaxExchangeSum { get; set; }

        public decimal MaxExchangeSumOut { get; set; }

        public decimal ClientBase { get; set; }

        public decimal MinSumTransferOut { get; set; }

        /// <summary>
        /// Plain int. Zero is the default when it is not set.
        /// </summary>
        public int NeedConfirmations { get; set; }

        public string FactorText { get; set; }

        public decimal MinOneTransferSum { get; set; }
        public decimal MinOneTransferSumOut { get; set; }
        public decimal MaxOneTransferSum { get; set; }
        public decimal MaxOneTransferSumOut { get; set; }
    }

    /// <summary>
    /// Строка с регулярным выражением для проверки аккаунта, названием и описанием
    /// </summary>
    public class AccountRegexLine
    {
        public string Regex { get; set; }
        public string Sample { get; set; }
        public string Title { get; set; }
        public string Desc { get; set; }
    }
    /// <summary>
    /// RoundDecimal and PayRoundDecimal are byte values, so they are never negative and never
    /// exceed 255.
    /// </summary>
    public class VCurrencyBase
    {
        /// <summary>
        /// Краткое наименование валюты
        /// </summary>
        public string SmallName { get; set; }

        /// <summary>Полное наименование валюты</summary>
        public string LongName { get; set; }
        /// <summary>
        /// Округление десятичных знаков валюты
        /// </summary>
        public byte RoundDecimal { get; set; }

        public byte PayRoundDecimal { get; set; }
    }

    public class ExchangeStatView 
    {
        /// <summary>
        /// Сумма оплаты, в валюте выбранной клиентом
        /// </summary>
        public decimal? SourceSum { get; set; }

        /// <summary>
        /// Валюта оплаты
        /// </summary>
        public VCurrency Source { get; set; }
        /// <summary>
        /// Валюта получения
        /// </summary>
        public VCurrency Dest { get; set; }

        /// <summary>
        /// Время создания текущей записи
        /// </summary>
        public DateTime Created { get; set; }
    }
    public class VExchange:ExchangeStatView
    {
        /// <summary>
        /// Id платежной системы, в которой клиент проводит оплату
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public PaySystemIds SourcePaySysID { get; set; }
        /// <summary>
        /// Id платежной системы, в которой клиент хочет получить выплату
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public PaySystemIds DestPaySysID { get; set; }
        /// <summary>
        /// Валюта оплаты
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public CurrencyIds SourceID { get; set; }

        /// <summary>
        /// Валюта выплаты
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public CurrencyIds DestID { get; set; }

        /// <summary>
        /// Способ расчета, от какой суммы рассчитать сделку на основании курса
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public ExchangeCalcSumTypes Method { get; set; }

        /// <summary>
        /// Реферер перехода на сайт
        /// </summary>
        public int? Referral { get; set; }

        /// <summary>
        /// Кем создан
        /// </summary>
        public int? ClientID { get; set; }

        /// <summary>
        ///  Скидка клиента
        /// </summary>
        public decimal? Discount { get; set; }

        /// <summary>
        /// Сумма комиссии в валюте оплаты
        /// </summary>
        public decimal? SourceFee { get; set; }

        /// <summary>
        /// Сумма выплаты, в валюте выбранной клиентом
        /// </summary>
        public decimal? DestSum { get; set; }
        /// <summary>
        /// Бонус клиента
        /// </summary>
        public decimal? Bonus { get; set; }

        /// <summary>
        /// Сумма комиссии в валюте получения
        /// </summary>
        public decimal? DestFee { get; set; }

        /// <summary>
        /// Курс в момент создания обмена
        /// </summary>
        public decimal? Factor { get; set; }

        /// <summary>
        /// Код результата создания обмена
        /// </summary>
        public ExchangeCreateCodes? ResultCode { get; set; }

        /// <summary>
        /// Описание результата создания обмена, если код был не Ок.
        /// </summary>
        public string Description { get; set; }


        /// <summary>Задачи на пополнение</summary>
        public List<VTransferTask> InTasks { get; set; }
        /// <summary>Задачи на выплату клиенту</summary>
        public List<VTransferTask> OutTasks { get; set; }

        /// <summary>Состояние заявки для клиента</summary>
        public ExchangeClientStates State { get; set; }

        /// <summary>
        /// Процент состояния прогресса выполнения этапа от 0 до 100
        /// </summary>
        public int StateProgress { get; set; }

        /// <summary>Контактная информация</summary>
        public string Contact { get; set; }

        /// <summary>Номер телефона клиента</summary>
        public string PhoneNumber { get; set; }

        /// <summary>На сколько изменилась сумма источника по сравнению с первоначальным расчетом</summary>
        public decimal? SourceDelta { get; set; }

        /// <summary>На сколько изменилась сумма приемника по сравнению с первоначальным расчетом</summary>
        public decimal? DestDelta { get; set; }
        /// <summary>Признак того, что курс изменился с момента копирования содержимого строки в операциях с биржей</summary>
        public bool CourseChangedOnCreate { get; set; }

        /// <summary>
        /// Код доступа ожидающего клиента
        /// </summary>
        public int? ID { get; set; }

        /// <summary>
        /// Обменник может отменить заявку
        /// </summary>
        public bool? CanReturn { get; set; }
        
        public bool RecalcCourseOnTimeout { get; set; }
        /// <summary>Результат слота получения курса ("5 мин")</summary>
        public string HoldCoursePeriod { get; set; }
        /// <summary>Период ожидания платежей "недостаточно платежей"</summary>
        public string InpayWaitPeriod { get; set; }
        /// <summary>Период долгого ожидания "превышено ожидание"</summary>
        public string InpayLongWaitPeriod { get; set; }
        /// <summary>Время смены состояния. Если оно долгое время не менялось, автомат дергает себя по тайм-ауту.</summary>
        
        public DateTime StateStamp { get; set; }
        /// <summary>Оставшийся процент для прогресса до 100% для отображения клиенту. Вычисляется при выборке. </summary>
        public int LeftPercept { get; set; }
        /// <summary>Оставшееся время до завершения автомата, значение для показа клиенту</summary>
        public string Left { get; set; }

        /// <summary>Признак того, что комиссия берется отверх, и ее нужно указать в приеме</summary>
        public bool ShowSourceFee { get; set; }
        /// <summary>Номер текущей перерасчетной итерации. Если 0 - первое создание сделки</summary>
        public int Iteration { get; set; }

        /// <summary>
        /// The 512 limit is checked only when DataAnnotations validation runs. Direct assignment is
        /// not limited.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(512)]
        public string Baggage { get; set; }

        /// <summary>
        /// Дополнительная строка с ппояснением курса
        /// </summary>
        public string FactorText { get; set; }

        /// <summary>
        /// Дополнительное пояснение к счету зачисления
        /// </summary>
        public string DestAccountDescription { get; set; }
    }

    /// <summary>
    /// Обертка выборки аккаунта ПС с дополнительной информацией по реквизиту
    /// </summary>
    public class VPaySysAccount
    {
        /// <summary>
        /// ID платежной системы
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public PaySystemIds PaySystemID { get; set; }
        public string Record { get; set; }

        /// <summary>
        /// Null when the account is not bound to a client. CurrencyID is null when the account is
        /// not limited to one currency.
        /// </summary>
        public int? ClientID { get; set; }
        public CurrencyIds? CurrencyID { get; set; }

        /// <summary>
        /// Признак авторизованности аккаунта
        /// </summary>
        public bool Authorized { get; set; }

        /// <summary>
        /// Дополнительная информация
        /// </summary>
        public List<AccountExtInfo> ExtInfo { get; set; }

    }

    /// <summary>
    /// Описание реферала
    /// </summary>
    public class VReferral
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Наименование рассылки или менеджера при создании
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Тип реферала
        /// </summary>
        public ReferralTypes Type { get; set; }
        /// <summary>
        /// ID клиента, чей это реферал (0-не задан)
        /// </summary>
        public int OwnerID { get; set; }
        /// <summary>
        /// Примечание
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Валюта бонусного счета, которая используется для зачисления бонусов лиду
        /// </summary>
        public CurrencyIds ProfitCur { get; set; }
        /// <summary>
        /// Сумма лидов за неделю
        /// </summary>
        public decimal WeekProfit { get; set; }
        /// <summary>
        /// Сумма лидов за месяц
        /// </summary>
        public decimal MonthProfit { get; set; }
    }

    /// <summary>
    /// информация об отзыве
    /// </summary>
    public class ReviewView
    {
        /// <summary>
        /// Ид 
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// дата
        /// </summary>
        public DateTime Stamp { get; set; }
        /// <summary>
        /// никнейм
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Nick { get; set; }
        /// <summary>
        /// Текст отзыва
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Post { get; set; }
        /// <summary>
        /// оценка
        /// </summary>
        [System.ComponentModel.DataAnnotations.Range(1000, 5000)]
        public int Stars { get; set; }
        /// <summary>
        /// Мой отзыв
        /// </summary>
        public bool My { get; set; }
    }

    /// <summary>
    /// Описание перевода в задаче на пополнение/выплату
    /// </summary>
    public class VTransferTask
    {
        public int ID { get; set; }

        /// <summary>
        /// Запрашиваемая сумма
        /// </summary>
        public decimal? Sum { get; set; }
        /// <summary>
        /// Фактическая полученная сумма
        /// </summary>
        public decimal? SumFact { get; set; }

        /// <summary>
        /// The state comes both as a text and as a number, and the two are not kept in step by this
        /// class.
        /// </summary>
        public string State { get; set; }
        public int StateID { get; set; }

        /// <summary>
        /// Действие для оплаты платежа, если нужно
        /// </summary>
        public InPayActionView InPayAction { get; set; }

        /// <summary>
        /// Список доступных для перевода реквизитов
        /// </summary>
        public List<VPaySysAccount> Inlets { get; set; }
        /// <summary>
        /// Список реквизитов, на которые можно выплатить
        /// </summary>
        public List<VPaySysAccount> Outlets { get; set; }

        public string OperationID { get; set; }
        public DateTime? OperationStamp { get; set; }

        public List<TransferView> Transfers { get; set; }

        public PaySystemIds PaySysID { get; set; }
    }

    /// <summary>
    /// Платежная система
    /// </summary>
    public enum PaySystemIds
    {
        /// <summary>
        /// Отсутствует
        /// </summary>
        None = 0,
        /// <summary>
        /// Внутренняя 
        /// </summary>
        Internal = 100,

        /// <summary>
        /// Тестовая веб система #1
        /// </summary>
        WebTestSystemOne = 10101,
        /// <summary>
        /// Тестовая веб система #2
        /// </summary>
        WebTestSystemSecond = 10102,
        /// <summary>
        /// Тестовая монетная система #1
        /// </summary>
        CoinTestSystem = 10200,
        /// <summary>
        /// Тестовая банковская система #1
        /// </summary>
        BankTestSystem = 10300,

        /// <summary>
        /// СтраWallet Bitcoin
        /// </summary>
        Bitcoin = 1000100,
        /// <summary>
        /// СтраWallet Bitcoin Cash
        /// </summary>
        BitcoinCash = 1000200,
        /// <summary>
        /// СтраWallet Bitcoin SV
        /// </summary>
        BitcoinSV = 1000300,
        /// <summary>
        /// СтраWallet Litecoin
        /// </summary>
        Litecoin = 1000400,
        /// <summary>
        /// СтраWallet Ethereum
        /// </summary>
        Ethereum = 1000500,
        /// <summary>
        /// СтраWallet Doge
        /// </summary>
        Dogecoin = 1000600,
        /// <summary>
        /// СтраWallet Monero
        /// </summary>
        Monero = 1000700,
        /// <summary>
        /// СтраWallet Tether
        /// </summary>
        TetherERC20 = 1000800,
        /// <summary>
        /// СтраWallet TestcoinERC20
        /// </summary>
        TestcoinERC20 = 1000900,
        /// <summary>
        /// СтраWallet Tron
        /// </summary>
        Tron = 1001000,
        /// <summary>
        /// СтраWallet BNB
        /// </summary>
        BSC = 1001100,

        /// <summary>
        /// ПС Сбербанк
        /// </summary>
        Sberbank = 2000100,
        /// <summary>
        /// Приват 24
        /// </summary>
        Privat24 = 2000200,
        /// <summary>
        /// Моно Банк
        /// </summary>
        Monobank = 2000300,
        /// <summary>
        /// 4Bill (Visa/Master) UAH
        /// </summary>
        Card4Bill = 2000400,
        /// <summary>
        /// Tinkoff
        /// </summary>
        Tinkoff = 2000500,
        /// <summary>
        /// Карта на UAH
        /// </summary>
        CardUAH = 2000600,
        /// <summary>
        /// Карта ТинькоффRUB
        /// </summary>
        TinkoffCard = 2000700,
        /// <summary>
        /// GoldexCash
        /// </summary>
        Goldex = 2000800,
        /// <summary>
        /// GoogleP2P
        /// </summary>
        GoogleP2P = 2000900,
        /// <summary>
        /// Банковские карты
        /// </summary>
        Card = 2001000,

        /// <summary> 
        /// ПС Яндекс
        /// </summary>
        YandexMoney = 3000100,
        /// <summary>
        /// Банковские карты рубли (переводом)
        /// </summary>
        CardRUB = 3000150,
        /// <summary>
        /// ПС Киви
        /// </summary>
        Qiwi = 3000200,
        /// <summary>
        /// Карты, выпущенные киви
        /// </summary>
        QiwiCard = 3000250,
        /// <summary>
        /// ПС Perfect Money
        /// </summary>
        PerfectMoney = 3000300,
        /// <summary>
        /// ПС Advanced Cash
        /// </summary>
        AdvCash = 3000400,
        /// <summary>
        /// ПС Payeer
        /// </summary>
        Payeer = 3000500,
        /// <summary>
        /// Exmo
        /// </summary>
        Exmo = 3000600,

    }

    /// <summary>
    /// Тип платежной системы
    /// </summary>
    public enum PaySystemTypes : byte
    {
        /// <summary>
        /// Отсутствует
        /// </summary>
        None = 0,
        /// <summary>
        /// Внутренняя платежная система
        /// </summary>
        Inner = 1,
        /// <summary>
        /// Пежная система - монеты
        /// </summary>
        Coin = 10,
        /// <summary>
        /// Платежная система - банковский перевод
        /// </summary>
        Bank = 20,
        /// <summary>
        /// Платежная система - электронные деньги 
        /// </summary>
        Web = 30,
    }

    /// <summary>
    /// Идентификатор вида валюты
    /// </summary>
    public enum CurrencyIds
    {
        /// <summary>
        /// Zero is the default value, so an unset currency field reads as None.
        /// </summary>
        None = 0,

        InternalRUB = 101,
        InternalUSD = 102,
        InternalEUR = 103,
        InternalXDR = 104,
        InternalKZT = 105,
        InternalUAH = 106,

        OneSberRUB = 10101,
        OneQiwiRUB = 10102,
        WebTestOneEUR = 10103,
        SecondYandexRUB = 10201,
        SecondPerfectUSD = 10202,
        WebTestSecondEUR = 10203,

        CoinTestSystemTSC = 10301,

        BankTestSystemRUB = 10401,

        BitcoinBTC = 1000101,
        BitcoinCashBCH = 1000201,
        BitcoinSvBSV = 1000301,
        LitecoinLTC = 1000401,
        EthereumETH = 1000501,
        TetherERC20 = 1000502,
        TestCoinTSST = 1000503,
        DogecoinDOGE = 1000601,
        MoneroXMR = 1000701,
        TronTRX = 1001001,
        TetherTRC20 = 1001002,
        BscBNB = 1001101,
        TetherBEP20 = 1001102,
        USDCoinBEP20 = 1001103,
        BUSDBEP20 = 1001104,

        SberbankRUB = 2000101,

        Private24USD = 2000201,
        Private24UAH = 2000202,
        MonobankUAH = 2000302,
        VisaMasterUAHOld = 2000402,
        TinkoffRUB = 2000501,
        CardOldUAH = 2000601,
        TinkoffCardRUB = 2000701,

        GxSberRUB = 2000801,
        GxTinkoffRUB = 2000802,
        GxRaiffeisenRUB = 2000804,
        GxTetherTRC20 = 2000820,
        GxCardKZT = 2000821,
        GxKaspi = 2000822,

        GxCardTRY = 2000831,
        GxCardTHB = 2000832,
        GxCardAMD = 2000841,
        GxCardUAH = 2000851,
        GxCardUZS = 2000861,
        GxCardEUR = 2000871,
        GxCardUSD = 2000872,

        P2PSberRUB = 2000901,
        P2PTinkoffRUB = 2000902,
        P2PAlfaRUB = 2000903,
        P2PRaiffeisenRUB = 2000904,
        P2PPrivat24UAH = 2000951,
        P2PMonoUAH = 2000952,
        P2PCardUAH = 2000953,


        CardSberRUB = 2001001,
        CardTinkoffRUB = 2001002,
        CardAlfaRUB = 2001003,
        CardRaiffeisenRUB = 2001004,
        CardTetherTRC20 = 2001020,
        CardKZT = 2001021,
        KaspiKZT = 2001022,
        HalykKZT = 2001023,
        CardTRY = 2001031,
        CardAMD = 2001041,
        CardUAH = 2001051,
        CardPumbUAH = 2001054,
        CardAbankUAH = 2001055,
        CardUZS = 2001061,
        CardEUR = 2001071,
        CardUSD = 2001072,
        WireTHB = 2001132,
        WireAUD = 2001133,

        YandexMoneyRUB = 3000101,
        CardRUB = 3000151,
        QiwiRUB = 3000201,
        QiwiEUR = 3000202,
        QiwiUSD = 3000203,
        QiwiKZT = 3000204,
        PMUSD = 3000301,
        PMEUR = 3000302,
        AdvCashUSD = 3000401,
        AdvCashRUB = 3000402,
        AdvCashEUR = 3000403,
        AdvCashUAH = 3000404,
        PayeerUSD = 3000501,
        PayeerRUB = 3000502,
        PayeerEUR = 3000503,

        ExmoUSD = 3000601,
        ExmoRUB = 3000602,
    }

    /// <summary>
    /// These numbers differ from PaySystemTypes: Bank is 40 here but 20 there, and only Web (30)
    /// and Coin (10) match. Casting between the two enums gives wrong results for Bank.
    /// </summary>
    public enum CurrencyTypes : byte
    {
        None = 0,
        Coin = 10,
        Fiat = 20,
        Web = 30,
        Bank = 40
    }

    /// <summary>
    /// None is 0 and is the default, so a request without a method reaches the calculation as None.
    /// </summary>
    public enum ExchangeCalcSumTypes
    {
        None,
        /// <summary>
        /// От отдачи в валюте выплаты
        /// </summary>
        FromSource,
        /// <summary>
        /// От исходящей суммы выплаты
        /// </summary>
        FromDest,
        /// <summary>
        /// Рассчитать по курсу
        /// </summary>
        FromCourse,
    }

    /// <summary>
    /// Empty (0) is the default for a cancel whose reason was never chosen.
    /// </summary>
    public enum ExchangeCancelReasons
    {
        Empty = 0,
        Other = 10,
        BadCourse = 20,
        InterfaceProblem = 30,
    }
    /// <summary>
    /// Unknown (0) is the default when the cancel step was not recorded.
    /// </summary>
    public enum ExchangeCancelSteps
    {
        Unknown=0,
        Confirm = 10,
        Verification = 20,
        Inpays = 30,
    }

    /// <summary>
    /// Backed by short. Ok is 0, the default, so a code that was never assigned reads as success.
    /// In VExchange the property is nullable, so there null means no result yet, which differs from
    /// Ok.
    /// </summary>
    public enum ExchangeCreateCodes:short
    {
        Ok = 0,
        SourceSumMin = 1,
        DestSumMin = 2,
        CourseNotFound = 3,
        SourcePaySystemIncorrect = 4,
        DestPaySystemIncorrect = 5,
        NotEnoughFunds = 6,
        OutBlockError = 7,
        ModelNoValid = 8,
        ExchangeNotFound = 9,
        DestAccountsEmpty = 10,
        NotEnoughLimits = 11,
        ConfirmTimeout = 12,
        FailCreateTaskIn = 13,
        ProvisionInletsTimeout = 14,
        ServerError = 15,
        IncorrectOrder = 16,
        OtherManagerLocked = 17,
        IncorrectPin = 18,
        SourceSumMax = 19,
        DestSumMax = 20,
        SiteOffline= 21,
        AuthError= 22,
        SourceAccountsEmpty = 23,
    }

    /// <summary>
    /// Состояния обмена
    /// </summary>
    public enum ExchangeStates
    {
        /// <summary>
        /// Zero is the default for a new object, so a deal whose state was never set reads as
        /// Unknown. ToClient maps it to InWork and ToText to the default text.
        /// </summary>
        Unknown = 0,

        Created = 100001,
        OutBalanceBlocked = 100002,
        CreatingInlets = 100005,

        InpaysWait = 100010,
        InpaysLongWait = 100011,
        InpaysStarting = 100020,
        InpaysStarted = 100030,
        InpaysOver = 100040,
        InpaysReturnAll = 100101,
        InpaysReturnWithComission = 100102,
        InpaysReturnOver = 100111,
        InpaysRecalcSum = 100121,
        InpaysRecalcCourse = 100131,
        InpaysRecalcCourseSpot = 100132,
        InpaysRecalcCourseEnd = 100133,
        InpaysRecalcEnd = 100199,
        InpaysManualCheck = 100501,

        CreateInletsErrorTimeout = 149010,
        InpayError = 149020,
        InpayTimeout = 149030,
        InpayCancel = 149040,
        /// <summary>
        /// InpaysFinished reaches the client as OutpaysStarting.
        /// </summary>
        InpaysFinished = 150000,
        CheckBeforeStart = 150010,

        InpayAuthStarting = 190001,
        InpayAuthSelectType = 190021,
        InpayAuthStarted = 190051,
        InpayAuthCheckPhoto = 190061,
        InpayAuthSuccess = 190101,
        InpayAuthTimeout = 190151,
        InpayAuthFail = 190152,

        OutpaysManualApprove = 200000,
        OutpaysStarting = 200001,
        OutpaysStarted = 200010,

        CriticalError = 990000,
        OutStartingErrorTimeout = 990020,
        OutpayErrorTimeout = 990030,
        OutpayError = 990040,

        ManualManaging = 995001,

        FinishedSuccess = 1000000,
        FinishedFail = 1010001,
        ConfirmCancel = 1020001,
        ConfirmTimeout = 1020011,
    }

    /// <summary>
    /// Member set of a user record. Implementers must supply every property, and Roles is not part
    /// of it.
    /// </summary>
    public interface IUser
    {
        int AccessFailedCount { get; set; }
        string ConcurrencyStamp { get; set; }
        string Email { get; set; }
        bool EmailConfirmed { get; set; }
        string Id { get; set; }
        bool LockoutEnabled { get; set; }
        DateTimeOffset? LockoutEnd { get; set; }
        string NormalizedEmail { get; set; }
        string NormalizedUserName { get; set; }
        string PasswordHash { get; set; }
        string PhoneNumber { get; set; }
        bool PhoneNumberConfirmed { get; set; }
        string SecurityStamp { get; set; }
        bool TwoFactorEnabled { get; set; }
        string UserName { get; set; }
    }

    /// <summary>
    /// Numbering starts at 1, so the default 0 is not a named member and an unset Type is invalid.
    /// </summary>
    public enum PayActionTypes
    {
        ///<summary>Только GET-запрос к серверу с параметрами</summary>
        RequestGET = 1,
        ///<summary>POST-форма</summary>
        RequestPOST = 2,

        ///<summary>Описание перевода</summary>
        Instruction = 3,
        ///<summary>Описание перевода для банка (где нужно вбить в форму)</summary>
        InstructionManual = 4,

        ///<summary>Фрейм</summary>
        Frame = 5,

    }

    /// <summary>
    /// Backed by byte. None (0) is the default.
    /// </summary>
    public enum ReferralTypes : byte
    {
        /// <summary>
        /// Отсутствует
        /// </summary>
        None = 0,
        /// <summary>
        /// Реферал по ID клиента
        /// </summary>
        Client = 10,
        /// <summary>
        /// Сессионный реферал
        /// </summary>
        Session = 20,
        /// <summary>
        /// Бонусный реферал
        /// </summary>
        Bonus = 30,
    }
}
