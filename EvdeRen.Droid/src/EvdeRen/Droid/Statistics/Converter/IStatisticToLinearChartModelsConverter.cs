/*
 * Turns a sequence of Statistic values into a list of LinearChartModel, with a separate conversion
 * for the volume chart.
 */
using System.Collections.Generic;
using EvdeRen.Droid.Statistics.Models;
using Logic.Statistics;

namespace EvdeRen.Droid.Statistics.Converter
{
	public interface IStatisticToLinearChartModelsConverter
	{
		List<LinearChartModel> Convert (IEnumerable<Statistic> statisticList);

        List<LinearChartModel> ConvertForVolumeChart(IEnumerable<Statistic> statisticList);
	}
}
