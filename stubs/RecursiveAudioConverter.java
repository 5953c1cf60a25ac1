// Stand-in for the converter that the program bundles as data/RecursiveAudioConverter.jar, which
// can't be had here. Written from what RACForm.Run hands it: it reads config/config.properties from
// its working folder and the options on its command line, and converts every file of the input
// format under the input folder with SoX (SoXDir). The README's build command builds it into
// stubs/data/RecursiveAudioConverter.jar.
import java.io.IOException;
import java.io.Reader;
import java.nio.ByteBuffer;
import java.nio.ByteOrder;
import java.nio.file.Files;
import java.nio.file.Path;
import java.nio.file.Paths;
import java.nio.file.StandardCopyOption;
import java.nio.file.StandardOpenOption;
import java.util.ArrayList;
import java.util.HashMap;
import java.util.List;
import java.util.Map;
import java.util.Properties;
import java.util.concurrent.ExecutorService;
import java.util.concurrent.Executors;
import java.util.concurrent.Future;
import java.util.stream.Collectors;
import java.util.stream.Stream;

public class RecursiveAudioConverter {
    static final Map<String, String> RESAMPLER_QUALITY = Map.of("FastAsync", "-q", "BalancedAsync", "-h", "AccurateAsync", "-v");
    static final Map<String, String> IMPULSE_EXTENSIONS = Map.of("TEXT", "txt", "FLOAT32LE", "bin", "FLOAT64LE", "dbl");
    static final Properties config = new Properties();
    static final Map<String, String> options = new HashMap<>();
    static boolean debug;

    public static void main(String[] args) throws Exception {
        try (Reader reader = Files.newBufferedReader(Paths.get("config", "config.properties"))) {
            config.load(reader);
        }
        for (int i = 0; i < args.length; i++) {
            if (args[i].equals("--debug")) {
                debug = true;
            } else if (args[i].startsWith("--") && i + 1 < args.length) {
                options.put(args[i].substring(2), args[++i]);
            }
        }
        Path inputDir = Paths.get(options.get("input-dir")).toAbsolutePath();
        String extension = "." + options.get("input-format").toLowerCase();
        List<Path> files;
        try (Stream<Path> walk = Files.walk(inputDir)) {
            files = walk.filter(p -> Files.isRegularFile(p) && p.getFileName().toString().toLowerCase().endsWith(extension))
                    .collect(Collectors.toList());
        }
        ExecutorService pool = Executors.newFixedThreadPool(Integer.parseInt(config.getProperty("Threads", "1")));
        List<Future<Boolean>> results = new ArrayList<>();
        for (Path file : files) {
            results.add(pool.submit(() -> convert(inputDir, file)));
        }
        pool.shutdown();
        int failed = 0;
        for (Future<Boolean> result : results) {
            failed += result.get() ? 0 : 1;
        }
        System.out.println((files.size() - failed) + " of " + files.size() + " files converted");
        System.exit(failed == 0 ? 0 : 1);
    }

    static boolean convert(Path inputDir, Path file) {
        String outputFormat = options.get("output-format");
        String rate = options.getOrDefault("output-rate", "");
        String name = file.getFileName().toString();
        try {
            if (name.toLowerCase().endsWith(".dsf") || outputFormat.equals("dsf") || !rate.matches("\\d*")) {
                throw new IOException("SoX can't do this here (dsf, NextSync and MaxSync are not supported)");
            }
            String outputDir = options.get("output-dir");
            Path folder = outputDir.equals(".") ? file.getParent()
                    : inputDir.resolve(outputDir).resolve(inputDir.relativize(file.getParent()));
            Files.createDirectories(folder);
            Path output = folder.resolve(name.substring(0, name.lastIndexOf('.') + 1) + outputFormat);
            // SoX can't write over the file it reads, so an output in place of its input goes through a temporary file.
            Path target = output.equals(file) ? folder.resolve(".converting." + name) : output;

            List<String> command = new ArrayList<>(List.of(config.getProperty("SoXDir"), file.toString()));
            String bits = options.getOrDefault("output-bit", "");
            if (!bits.isEmpty()) {
                command.addAll(List.of("-b", bits));
            }
            String level = config.getProperty("CompressionLevel", "");
            if (!level.isEmpty() && (outputFormat.equals("flac") || outputFormat.equals("wv"))) {
                command.addAll(List.of("-C", level));
            }
            command.add(target.toString());
            if (config.containsKey("PreProcessGain")) {
                command.addAll(List.of("gain", config.getProperty("PreProcessGain")));
            }
            if (!rate.isEmpty()) {
                command.addAll(List.of("rate", RESAMPLER_QUALITY.get(config.getProperty("ResamplerQuality")), rate));
            }
            if (options.containsKey("convolution")) {
                String writtenRate = rate.isEmpty() ? run(List.of(config.getProperty("SoXDir"), "--i", "-r", file.toString())) : rate;
                command.addAll(List.of("fir", impulse(options.get("convolution"), writtenRate)));
            }
            if (config.containsKey("Normalize")) {
                command.addAll(List.of("gain", "-n", config.getProperty("Normalize")));
            }
            run(command);
            if (!target.equals(output)) {
                Files.move(target, output, StandardCopyOption.REPLACE_EXISTING);
            }
            System.out.println(file + " -> " + output);
            return true;
        } catch (Exception e) {
            System.out.println(file + ": " + e.getMessage());
            return false;
        }
    }

    /** The impulse as a text file of coefficients, which is what SoX's fir effect reads. */
    static String impulse(String path, String rate) throws IOException {
        String format = config.getProperty("ConvolutionFileFormat");
        Path file = Paths.get(path);
        if (Boolean.parseBoolean(config.getProperty("UseMultipleConvolutionFiles"))) {
            file = file.resolve("impulse" + rate + "." + IMPULSE_EXTENSIONS.get(format));
        }
        if (format.equals("TEXT")) {
            return file.toString();
        }
        boolean single = format.equals("FLOAT32LE");
        ByteBuffer data = ByteBuffer.wrap(Files.readAllBytes(file)).order(ByteOrder.LITTLE_ENDIAN);
        StringBuilder text = new StringBuilder();
        while (data.remaining() >= (single ? 4 : 8)) {
            text.append(single ? data.getFloat() : data.getDouble()).append('\n');
        }
        Path coefficients = Files.createTempFile("impulse", ".txt");
        coefficients.toFile().deleteOnExit();
        Files.writeString(coefficients, text);
        return coefficients.toString();
    }

    static String run(List<String> command) throws IOException, InterruptedException {
        Process process = new ProcessBuilder(command).redirectErrorStream(true).start();
        String printed = new String(process.getInputStream().readAllBytes()).trim();
        int exit = process.waitFor();
        if (debug) {
            synchronized (RecursiveAudioConverter.class) {
                Files.writeString(Paths.get(config.getProperty("DebugFile")), String.join(" ", command) + "\n" + printed + "\n",
                        StandardOpenOption.CREATE, StandardOpenOption.APPEND);
            }
        }
        if (exit != 0) {
            throw new IOException("SoX failed: " + printed);
        }
        return printed;
    }
}
